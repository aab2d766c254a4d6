/*
 * Runs the top half of a Kzan pair by passing its spawn settings, place and state to KzanBehavior,
 * which does the per-frame AI and animation work; the state is either supplied or built from
 * settings and place.
 */
namespace SuperMetroid.Core.Enemies.Kzan;

/// <summary>
/// Top half of the two-part Kzan pair (listing index 0).
/// </summary>
internal sealed partial class KzanTopEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation
{
    private readonly KzanBehavior _species;
    private readonly KzanEnemyState _state;

    public KzanTopEntity(
        KzanBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        KzanSpawnSettings settings,
        KzanEnemyState state) : base(occupant, place, common)
    {
        _species = species;
        Settings = settings;
        _state = state;
    }

    /// <summary>
    /// Builds new state with InitializeKzanTop from the settings and place, for a spawn that has no
    /// state yet.
    /// </summary>
    internal KzanTopEntity(
        KzanBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        KzanSpawnSettings settings)
        : this(species, occupant, place, common, settings, KzanBehavior.InitializeKzanTop(settings, place))
    {
    }

    internal KzanSpawnSettings Settings { get; }

    public void RunMainAi(IEnemyAiFrame frame) =>
        _species.RunKzanTopMainAi(Settings, Place, _state, frame);

    /// <summary>
    /// The cue context is not passed on, so the animation advances from place and state alone.
    /// </summary>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        KzanBehavior.AdvanceKzanTypedAnimation(Place, _state);
}
