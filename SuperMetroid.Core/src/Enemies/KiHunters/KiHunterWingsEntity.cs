/*
 * Represents the wings part of a KiHunter as a room enemy with main AI and typed animation. It
 * holds data only: the AI step and the animation step each hand the place and wing state to the
 * behavior type. Only the AI step also passes the partner body and the frame.
 */
namespace SuperMetroid.Core.Enemies.KiHunters;

internal sealed partial class KiHunterWingsEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation
{
    private KiHunterBehavior species;

    public KiHunterWingsEntity(
        KiHunterBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place,
        EnemyCommonParticipation common, KiHunterWingsSpawnSettings settings,
        KiHunterWingsBody partner, KiHunterWingState state)
        : base(occupant, place, common)
    {
        this.species = species;
        Settings = settings;
        State = state;
        Partner = partner;
    }

    /// <summary>
    /// Builds the starting wing state from the place and partner body before chaining to the full
    /// constructor.
    /// </summary>
    internal KiHunterWingsEntity(
        KiHunterBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place,
        EnemyCommonParticipation common, KiHunterWingsSpawnSettings settings,
        KiHunterWingsBody partner)
        : this(species, occupant, place, common, settings, partner,
            KiHunterBehavior.InitializeKiHunterWings(place, partner))
    {
    }

    internal KiHunterWingsSpawnSettings Settings { get; }

    internal KiHunterWingState State { get; }

    private KiHunterWingsBody Partner { get; }

    public void RunMainAi(IEnemyAiFrame frame)
    {
        species.RunKiHunterWingsMainAi(Place, State, Partner, frame);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        KiHunterBehavior.AdvanceKiHunterWingsTypedAnimation(Place, State);
    }
}
