/// <summary>
/// Earned when matches of its one thing and one what reach times exactly; count keeps growing after
/// that, so the text shows once until Wakeup resets it.
/// </summary>
public class ThingHappenedAchievement : Acheivement
{
    public Thing thing;
    public What what;
    public int times;
    private int count;

    public override void Wakeup()
    {
        base.Wakeup();
        count = 0;
    }

    public void Match(Thing thing, What what)
    {
        if (thing != this.thing || what != this.what)
        {
            return;
        }

        count++;
        if (count == times)
        {
            Acheive();
        }
    }
}
