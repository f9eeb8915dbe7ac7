/// <summary>
/// Kinds of events that ThingHappened passes on to achievements.
/// </summary>
public enum Thing
{
    Equip,
    Plant,
    Pickup,
    Filled,
    FoxEat
}
