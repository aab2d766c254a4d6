using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Crawlers;

/// <summary>
/// Concrete crawler entity whose AI home is the crawler shared AI module.
/// </summary>
internal sealed partial class OrangeZoomerEntity : CrawlerEntity, IStateGraphNode
{
    /// <summary>
    /// Shared crawler behaviour that does all movement for this entity. RunMainAi hands it the
    /// current Place and State each frame, so the entity keeps no crawl logic of its own.
    /// </summary>
    readonly CrawlersBehavior
        species;

    /// <summary>
    /// Initializes one concrete crawler entity around the already-created
    /// species-owned behavior instance and live routed places.
    /// </summary>
    public OrangeZoomerEntity(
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
        // Stored only after the base constructor has taken the state. When built from spawn
        // settings, InitializeOrangeZoomer has already produced that state from the same settings
        // and place.
        this.species =
            species;
    }

    /// <summary>
    /// Growable-derivative factory backing exposed constructor.
    /// </summary>
    internal OrangeZoomerEntity(
        CrawlersBehavior species,
        RoomEnemyOccupant
            occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation
            common,
        OrangeZoomerSpawnSettings
            settings)
        : this(
            species,
            occupant,
            place,
            common,
            CrawlersBehavior.InitializeOrangeZoomer(
                settings,
                place))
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
        this.species.RunOrangeZoomerMainAi(
            this.Place,
            this.State,
            frame);
    }

}
