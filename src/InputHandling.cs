/// <summary>
/// An empty plain class, not a component, with no members.
/// </summary>
public class InputHandling
{
}
