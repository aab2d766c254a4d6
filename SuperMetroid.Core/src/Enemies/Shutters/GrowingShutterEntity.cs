
/*
 * Binds a growing-shutter slot's spawn settings to a single growth state object and forwards each
 * frame's work to ShuttersBehavior. Main AI and typed-animation advancement both receive Place and
 * that same state, so whatever one updates the other sees.
 */
namespace SuperMetroid.Core.Enemies.Shutters;

/// <summary>
/// EN_<see cref="ShutterSegment"/>: EN_<see cref="GrowingShutterAction"/> instance combining
/// <see cref="GrowingShutterSpawnSettings"/> with <see cref="GrowingShutterEnemyState"/> (<see cref="ShutterSpawnForm.Growing"/>).
/// </summary>
[StateGraph]
internal sealed partial class GrowingShutterEntity : ShuttersEntity
{
    /// <summary>
    /// Readonly, so one state instance serves this entity for its whole life and is shared by both
    /// per-frame calls.
    /// </summary>
    private readonly GrowingShutterEnemyState state;

    public GrowingShutterEntity(
        ShuttersBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        GrowingShutterSpawnSettings settings,
        GrowingShutterEnemyState state) : base(species, occupant, place, common)
    {
        Settings = settings;
        this.state = state;
    }

    /// <summary>
    /// Builds the starting growth state from settings and place via InitializeGrowingShutter, then
    /// chains to the public constructor.
    /// </summary>
    internal GrowingShutterEntity(
        ShuttersBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        GrowingShutterSpawnSettings settings) :
        this(species, occupant, place, common, settings, ShuttersBehavior.InitializeGrowingShutter(settings, place))
    { }

    internal GrowingShutterSpawnSettings Settings { get; }

    // EN_0825 → GROW_DOWN_SHUTTER → EN_081E; EN_0A19 → GROW_UP_SHUTTER → EN_081C.
    public override void RunMainAi(IEnemyAiFrame frame) =>
        Species.RunShutterGrowingMainAi(
            Settings,
            Place,
            state,
            frame);

    /// <summary>
    /// The cue context is not used here; only Place and the shared state are passed on.
    /// </summary>
    public override void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        ShuttersBehavior.AdvanceShutterGrowingTypedAnimation(Place, state);
}
