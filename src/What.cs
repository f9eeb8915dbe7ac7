/// <summary>
/// Subject of an event, paired with a Thing.
/// </summary>
public enum What
{
    //Equipment
    Hoe,
    WaterBucket,
    Seeds,

    //food
    CornSack,

    //Animal
    Hen,
    Fox,
    Vagon,
}
