using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Crawlers;

/// <summary>
/// Concrete crawler entity whose AI home is the crawler shared AI module.
/// </summary>
internal sealed partial class SurfaceCrawlerEntity : CrawlerEntity, IStateGraphNode
{
    /// <summary>
    /// Shared crawler behaviour that does all movement for this entity. RunMainAi passes it Place
    /// and State each frame, so the entity holds no crawl logic itself.
    /// </summary>
    readonly CrawlersBehavior
        species;

    /// <summary>
    /// Initializes one concrete crawler entity around the already-created
    /// species-owned behavior instance and live routed places.
    /// </summary>
    public SurfaceCrawlerEntity(
        CrawlersBehavior species,
        RoomEnemyOccupant
            occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation
            common,
        CrawlerEnemyState
            state)
        : base(
            occupant,
            place,
            common,
            state)
    {
        // Set only after the base constructor has taken the state. On the settings path,
        // InitializeCrawler built that state from the settings, the same place and the animation
        // family.
        this.species =
            species;
    }

    /// <summary>
    /// Growable-derivative factory backing exposed constructor.
    /// </summary>
    internal SurfaceCrawlerEntity(
        CrawlersBehavior species,
        RoomEnemyOccupant
            occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation
            common,
        CrawlerAnimationFamily
            family,
        CrawlerSpawnSettings
            settings)
        : this(
            species,
            occupant,
            place,
            common,
            CrawlersBehavior.InitializeCrawler(
                settings,
                place,
                family))
    {
    }

    /// <summary>
    /// Runs the concrete species main AI after occupation has validated
    /// that the live current place matches this entity cache.
    /// </summary>
    public override void RunMainAi(
        IEnemyAiFrame frame)
    {
        // Execution: crawler-family movement and wall/surface
        // progression belong to the shared crawler AI module.
        this.species.RunCrawlerMainAi(
            this.Place,
            this.State,
            frame);
    }

}
