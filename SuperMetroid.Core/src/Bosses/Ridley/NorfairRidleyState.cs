using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Corpses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

using SuperMetroid.Core;

/// <summary>
/// Lower Norfair Ridley's mutable state (Oblaria.asm's routine $A5CE82: the roar, the
/// stalk, the swoop, its breath, its strikes, the grab, and the death); Upper Norfair
/// Ridley has none of his own — the shared arena uses the ceiling of his
/// <see cref="RidleyEncounterState"/> wherever Upper Norfair exposes one, or the floor
/// of this one. Held by the entity being updated (the rules core-value ladder); starts
/// at <see cref="RidleyLifecycle.IdleFacingRight"/>'s floor pose.
/// </summary>
public sealed partial class NorfairRidleyState : RidleyEncounterState
{
/// <summary>
/// The arena's pre-fight curtain (<see cref="RidleyFadeAnimations.ArenaRevealing"/>):
/// the swoop's first move. Null before the encounter starts — <b>not</b> the fades'
/// stock-null (an empty pass): the curtain reading as nothing would pass the gate.
/// </summary>
private AnimationPlayer<RidleyFadeSegment, RidleyFadeImage, NoAnimationCue>? arenaReveal;

/// <summary>
/// The curtain itself. Throws while no reveal is running: Lower Norfair Ridley's gate
/// reads this only where his phase already is one that has run <see cref="BeginArenaReveal"/>
/// — the roar's hold — and outside the fight the curtain reading as stock-null would
/// pass every gate anyway.
/// </summary>
internal AnimationPlayer<RidleyFadeSegment, RidleyFadeImage, NoAnimationCue> ArenaReveal =>
    arenaReveal ?? throw new InvalidOperationException(
        "Lower Norfair Ridley's arena reveal has not begun: his roar's hold begins it.");

/// <summary>The swoop phase's countdown to the breath.</summary>
public BossCountdown SwoopPhaseTimer { get; } = new();

/// <summary>Lower Norfair Ridley's current health band.</summary>
public NorfairRidleyHealthBand HealthBand { get; internal set; } =
    NorfairRidleyHealthBandDefinitions.Unhurt;

/// <summary>The grab's hurt-lag guard.</summary>
public RidleyHurtCarryLag HurtCarryLag { get; } = new();

/// <summary>The death sequence's explosion spawning countdown.</summary>
public BossCountdown DeathExplosionTimer { get; } = new();

/// <summary>The next death explosion's designated offset.</summary>
public ListStep<Offset16<RoomPixels>> NextDeathExplosion { get; internal set; } =
    FirstDeathExplosion;

/// <summary>
/// Creates the state at <see cref="RidleyLifecycle.IdleFacingRight"/>'s floor pose.
/// </summary>
internal NorfairRidleyState()
    : base(
        new RidleyFlightState(
            RidleyFacing.Right,
            NorfairRidleyArenaDefinitions.MovementMinimum,
            NorfairRidleyArenaDefinitions.MovementMaximum,
            RidleyWingDefinitions.NorfairFirstPose),
        new RidleyTailState(120)) { }

/// <summary>Lower Norfair Ridley's own phase (<see cref="NorfairRidleyPhase"/>).</summary>
public NorfairRidleyPhase Phase
{
    // The phase is read through the base encounter state's typed accessor rather than kept in a
    // field here, so this class holds no second copy that could drift from what the base class
    // reads.
    get => FightPhase<NorfairRidleyPhase>();
    // Writes go through the base class for the same reason. Only the fight code in this assembly
    // may set the phase, because the setter is internal while the getter is public.
    internal set => SetFightPhase(value);
}

/// <summary>
/// Begins the arena's pre-fight reveal (<see cref="RidleyFadeAnimations.ArenaRevealing"/>),
/// replacing any reveal already running.
/// </summary>
internal void BeginArenaReveal() =>
    arenaReveal = RidleyFadeAnimations.ArenaRevealing();

/// <summary>The grab state (<see cref="RidleyGrabState"/>).</summary>
public RidleyGrabState GrabState { get; internal set; }

/// <summary>The grab's intangibility countdown.</summary>
public BossCountdown ReleaseIntangibility { get; internal set; }

/// <summary>The target's position at the swoop's start.</summary>
public Position16<RoomPixels> Target { get; internal set; }

/// <summary>The grab's tail-strike count.</summary>
public int PogoBounceCount { get; internal set; }

/// <summary>The grab's tail-strike direction.</summary>
public HorizontalDirection PogoBounce { get; internal set; }

/// <summary>The grab's downward arc flight's acceleration.</summary>
public SignedEightEight PogoDownwardAcceleration { get; internal set; }

/// <summary>The grab's upward arc flight's acceleration.</summary>
public SignedEightEight PogoUpwardAcceleration { get; internal set; }

/// <summary>The grab's face-level offset.</summary>
public Offset16<RoomPixels> GrabOffset { get; internal set; }

/// <summary>The swoop's zero-health lunge count.</summary>
public int ZeroHealthLungeCount { get; internal set; }

/// <summary>The leftmost far-left-facing explosion's designated offset.</summary>
internal static ListStep<Offset16<RoomPixels>> FirstDeathExplosion =>
    ListStep<Offset16<RoomPixels>>.FirstOf(DeathExplosionScatterDefinitions.Offsets);

/// <summary>
/// Every grab state other than None counts as carrying Samus. GrabState has no initializer, so a
/// new instance starts at the enum's default value. Any grab state added later is treated as a
/// carry unless it is None.
/// </summary>
internal override bool CarriesSamus => GrabState != RidleyGrabState.None;
}
