using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Escape;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

public sealed partial class MotherBrainEnemyState : Enemies.BossBodies.IBossBodyShowing, IStateGraphNode
{
    /// <summary>
    /// Built on first use and shared by every instance. Each entry is a function of the state
    /// rather than a stored position, so a placement's answer is worked out again each time it is
    /// read.
    /// </summary>
    private static IdentityTable<MotherBrainBodyPlacement, Func<MotherBrainEnemyState, Position16<RoomPixels>?>>? _bodyPlacements;

    private static IdentityTable<MotherBrainBodyPlacement, Func<MotherBrainEnemyState, Position16<RoomPixels>?>> BodyPlacements =>
        _bodyPlacements ??= new(new Dictionary<MotherBrainBodyPlacement, Func<MotherBrainEnemyState, Position16<RoomPixels>?>>
        {
            [MotherBrainBodyPlacement.FollowsBody] = brain => brain.Body.Position.Whole,
            [MotherBrainBodyPlacement.AtRoomCorner] = _ => Position16<RoomPixels>.Zero,
            [MotherBrainBodyPlacement.Unplaced] = _ => null
        });

    Position16<RoomPixels>? Enemies.BossBodies.IBossBodyShowing.BodyPlacement => BodyPlacedAt;
    bool Enemies.BossBodies.IBossBodyShowing.BodyHidden => DeathHidesBodyLayer;

    // The shadow is decided by the same flag that hides the body.
    bool Enemies.BossBodies.IBossBodyShowing.HidesBackgroundLayer => DeathHidesBodyLayer;

    /// <summary>
    /// Starts Phaseless at Glass, so every phase getter throws until one of the phase setters runs.
    /// </summary>
    private BossStagePhase<MotherBrainBodyStage> step =
        new BossStagePhase<MotherBrainBodyStage>.Phaseless(MotherBrainBodyStage.Glass);

    [StateSafe("Singly linked list index.", StateKind.LinkedList, ReferenceTarget = typeof(MotherBrainMuralRow))]
    public ListStep<MotherBrainMuralRow>? NextMuralRow { get; internal set; } = MotherBrainMuralRow.First;

    [StateSafe("Communal.")]
    public BossCountdown PhaseTimer { get; } = new();

    [StateSafe("Shared by the fake death body and the Shitroid shown in its place.")]
    public MotherBrainFadeProgress FakeDeathGreying { get; } =
        new MotherBrainFadeProgress(MotherBrainFadeDefinitions.FakeDeathToGrey);

    [StateSafe("Post-death.")]
    public BossCountdown FakeDeathExplosionTimer { get; } = new();

    [StateSafe("Singly linked list index.", StateKind.LinkedList,
        ReferenceTarget = typeof(Position16<RoomPixels>))]
    public ListStep<Position16<RoomPixels>> NextFakeDeathExplosion { get; internal set; } =
        ListStep<Position16<RoomPixels>>.FirstOf(MotherBrainTubeCollapseDefinitions.FakeDeathExplosionPositions);

    [StateSafe("Post-death.")]
    internal MotherBrainTubeCollapseProgress TubeCollapse { get; set; } = MotherBrainTubeCollapseProgress.Start;

    [StateSafe("Post-death.")]
    public BossCountdown TubeCollapseTimer { get; } = new();

    [StateSafe("Post-death.")]
    internal MotherBrainColours Colours { get; } = new();

    [StateSafe("Animation.")]
    internal MotherBrainShake BrainShake { get; } =
        new MotherBrainShake(MotherBrainCadenceDefinitions.BrainShakeStep);

    [StateSafe("Singly linked list index.", StateKind.LinkedList, ReferenceTarget = typeof(MotherBrainRainbowImage))]
    public ListStep<MotherBrainRainbowImage> NextRainbowImage { get; internal set; } = MotherBrainRainbowImage.CycleStart;

    [StateSafe("Animation.")]
    public MotherBrainNeck Neck { get; } = new();

    [StateSafe("Post-death.")]
    public MotherBrainFadeProgress FromFakeDeathGrey { get; } =
        new MotherBrainFadeProgress(MotherBrainFadeDefinitions.FakeDeathFromGrey);

    [StateSafe("Post-death.")]
    public MotherBrainFadeProgress DrainedGreying { get; } =
        new MotherBrainFadeProgress(MotherBrainFadeDefinitions.DrainToGrey);

    [StateSafe("Post-death.")]
    public MotherBrainFadeProgress RevivalFromGrey { get; } =
        new MotherBrainFadeProgress(MotherBrainFadeDefinitions.RevivalFromGrey);

    [StateSafe("Post-death.")]
    public MotherBrainFadeProgress DeathBodyFade { get; } =
        new MotherBrainFadeProgress(MotherBrainFadeDefinitions.DeathBody);

    [StateSafe("Also drawn during the body's fake death ascent.")]
    public MotherBrainFadeProgress CorpseGreying { get; } =
        new MotherBrainFadeProgress(MotherBrainFadeDefinitions.CorpseFade);

    [StateSafe("Singly linked list index.", StateKind.LinkedList, ReferenceTarget = typeof(Offset16<RoomPixels>))]
    public ListStep<Offset16<RoomPixels>> NextDroolMouthPoint { get; internal set; } =
        ListStep<Offset16<RoomPixels>>.FirstOf(MotherBrainFightDefinitions.DroolMouthOffsets);

    [StateSafe("Communal.")]
    public BossCountdown AttackCooldown { get; } = new();

    [StateSafe("Communal.")]
    private readonly HashSet<MotherBrainBombState> _countedBombs = new();

    [StateSafe("Immovable body object.")]
    public MotherBrainRainbowBeamEffect RainbowBeam { get; } = new();

    /// <summary>
    /// All six references are required, and none can be replaced later because their properties
    /// have no setters.
    /// </summary>
    internal MotherBrainEnemyState(
        Enemies.RoomEnemyOccupant body,
        Enemies.RoomEnemyPlace head,
        MotherBrainWalkCounter walk,
        MotherBrainBurstCycle bursts,
        MotherBrainBrainAnimation brain,
        Rooms.Backgrounds.RoomWarning zebesWarning)
    {
        ZebesWarning = Ensure.NotNull(zebesWarning, nameof(zebesWarning));
        BodyOccupant = Ensure.NotNull(body, nameof(body));
        Head = Ensure.NotNull(head, nameof(head));
        Walk = Ensure.NotNull(walk, nameof(walk));
        Bursts = Ensure.NotNull(bursts, nameof(bursts));
        Brain = Ensure.NotNull(brain, nameof(brain));

        // Both sprite layers start with nothing showing.
        BodyParts = Enemies.BossBodies.BossBodyParts.Hidden(Enemies.BossBodies.BossBodyOwner.MotherBrain);
    }

    // Zebes's own red light, over the whole liquid background.
    [StateSafe("Reference.")]
    internal Rooms.Backgrounds.RoomWarning ZebesWarning { get; }

    // Mother Brain's own body draws above the room's backgrounds, which the head below
    // goes through the enemy layer to do.
    [StateSafe("Immovable body object.")]
    internal Enemies.BossBodies.BossBodyParts BodyParts { get; }

    [StateSafe("Binding wrapper.")]
    public Enemies.RoomEnemyOccupant BodyOccupant { get; }

    // The body's room placement: projectiles test against it, and the death explosions
    // anchor to it while the layer's own copy of the full sprite is shown.
    public Enemies.RoomEnemyPlace Body => BodyOccupant.Place;
    [StateSafe("Binding wrapper.")]
    public Enemies.RoomEnemyPlace Head { get; }

    [StateSafe("Communal.")]
    public MotherBrainForm Form { get; internal set; }

    [StateSafe("Communal.")]
    public MotherBrainHitboxParts HitboxesEnabled { get; internal set; }

    public MotherBrainBodyStage Stage => step.Stage;

    /// <summary>
    /// Reading a phase needs both the matching phase type and the matching stage, so a Phaseless
    /// step, or one holding another stage's phase, throws. Writing a phase replaces the whole step
    /// and so also moves Stage: setting Phase2FightPhase and then reading DescentPhase throws.
    /// </summary>
    public MotherBrainDescentPhase DescentPhase
    {
        get
        {
            if (step is not BossStagePhase<MotherBrainBodyStage>.Of<MotherBrainDescentPhase> descending
                || step.Stage != MotherBrainBodyStage.FakeDeathDescent)
            {
                throw NotIn(MotherBrainBodyStage.FakeDeathDescent);
            }

            return descending.Phase;
        }
        internal set => step = new BossStagePhase<MotherBrainBodyStage>.Of<MotherBrainDescentPhase>(
            MotherBrainBodyStage.FakeDeathDescent, value);
    }

    public MotherBrainAscentPhase AscentPhase
    {
        get
        {
            if (step is not BossStagePhase<MotherBrainBodyStage>.Of<MotherBrainAscentPhase> ascending
                || step.Stage != MotherBrainBodyStage.FakeDeathAscent)
            {
                throw NotIn(MotherBrainBodyStage.FakeDeathAscent);
            }

            return ascending.Phase;
        }
        internal set => step = new BossStagePhase<MotherBrainBodyStage>.Of<MotherBrainAscentPhase>(
            MotherBrainBodyStage.FakeDeathAscent, value);
    }

    public MotherBrainPhase2FightPhase Phase2FightPhase
    {
        get
        {
            if (step is not BossStagePhase<MotherBrainBodyStage>.Of<MotherBrainPhase2FightPhase> fighting
                || step.Stage != MotherBrainBodyStage.Phase2Fight)
            {
                throw NotIn(MotherBrainBodyStage.Phase2Fight);
            }

            return fighting.Phase;
        }
        internal set => step = new BossStagePhase<MotherBrainBodyStage>.Of<MotherBrainPhase2FightPhase>(
            MotherBrainBodyStage.Phase2Fight, value);
    }

    /// <summary>
    /// The message names both the stage the body is in and the one the caller needed.
    /// </summary>
    private InvalidOperationException NotIn(MotherBrainBodyStage stage) =>
        new($"Mother Brain's body is in its {Stage} stage, not {stage}.");

    [StateSafe("Communal.")]
    public MotherBrainBrainAction BrainAction { get; internal set; }

    [StateSafe("Communal.")]
    public MotherBrainBodyPose Pose { get; internal set; }

    [StateSafe("Animation.")]
    internal ShowingAnimationPlayer<
        MotherBrainRoomFlashSegment,
        MotherBrainRoomFlashImage,
        NoAnimationCue>? RoomFlash { get; set; }

    [StateSafe("Animation.")]
    public MotherBrainBrainAnimation Brain { get; }

    /// <summary>
    /// The spritemap being played, started on the step its first frame appears on.
    /// Null outside of any run -- the pose's sprite is drawn without a cursor.
    /// </summary>
    [StateSafe("Animation.")]
    internal AnimationPlayback<MotherBrainBodySegment>? BodyPlayback { get; set; }

    [StateSafe("Communal.")]
    public bool DeleteTurretsAndRinkas { get; internal set; }

    [StateSafe("Communal.")]
    public MotherBrainBrainAction? BrainActionDrawn { get; internal set; }

    /// <summary>
    /// False while BrainActionDrawn is null, since null never equals ShowsBrainOnNeck.
    /// </summary>
    public bool DrawNeck => BrainActionDrawn == MotherBrainBrainAction.ShowsBrainOnNeck;

    /// <summary>True while any brain action is drawn, on the neck or alone.</summary>
    public bool DrawBrain => BrainActionDrawn is not null;

    [StateSafe("Communal.")]
    public RotationAngle LowerNeckAngle { get; internal set; }

    [StateSafe("Communal.")]
    public RotationAngle UpperNeckAngle { get; internal set; }

    [StateSafe("Animation.")]
    public RotationAngle NeckTurnPerUpdate { get; internal set; }

    [StateSafe("Animation.")]
    public bool NeckMovementEnabled { get; internal set; }

    [StateSafe("Animation.")]
    public MotherBrainNeckMovement LowerNeckMovement { get; internal set; }

    [StateSafe("Animation.")]
    public MotherBrainNeckMovement UpperNeckMovement { get; internal set; }

    public bool RisingFloorClipActive { get; internal set; }

    /// <summary>
    /// Where the full body sprite is drawn this frame. The body stays put through
    /// the hatch escape so its death explosions read as standing on it; the bomb
    /// corner flash then replaces it with one at the room's top-left for the death
    /// cutscene -- the only in-game appearance of that corner, which leaves the
    /// background subpalette purple rather than the brain's empty one.
    /// </summary>
    public MotherBrainBodyPlacement BodyPlacement { get; internal set; }

    /// <summary>
    /// Evaluated on every read: with FollowsBody it tracks the body as it moves, with AtRoomCorner
    /// it is (0, 0), and with Unplaced it is null.
    /// </summary>
    internal Position16<RoomPixels>? BodyPlacedAt => BodyPlacements[BodyPlacement].Invoke(this);

    /// <summary>
    /// True once the body pieces have been hidden by the fake death: the corpse keeps
    /// its shadow hidden with them, but the Grey layer stays.
    /// </summary>
    public bool DeathHidesBodyLayer { get; internal set; }

    /// <summary>
    /// The capsule's stacked, centred text -- typed one letter a frame over the room
    /// ahead of the death scene's countdown after the escape's scroll hands off, and held
    /// afterwards until Mother Brain's body disintegrates.
    /// </summary>
    [StateSafe("Live variable.")]
    public EscapeTypewriterState? EscapeTypewriter { get; internal set; }

    [StateSafe("Immovable body object.")]
    public MotherBrainBurstCycle Bursts { get; }

    [StateSafe("Communal.")]
    public bool DroolGenerationEnabled { get; internal set; }

    [StateSafe("Communal.")]
    public bool SmallPurpleBreathGenerationEnabled { get; internal set; }

    [StateSafe("Communal.")]
    public bool SmallPurpleBreathActive { get; internal set; }

    [StateSafe("Animation.")]
    internal MotherBrainWalkCounter Walk { get; }

    /// <summary>
    /// No storage of its own: it reads and writes Walk's credit, so this property and Walk always
    /// agree.
    /// </summary>
    public MotherBrainWalkCredit WalkCounter
    {
        get => Walk.Credit;
        internal set => Walk.Credit = value;
    }

    [StateSafe("Banked counter.")]
    public MotherBrainAttackPhase AttackPhase { get; internal set; }

    /// <summary>
    /// How many of Mother Brain's bombs are out: counted between the brain's 0x70
    /// instruction and its 0x71 run-out, not when a shot inserts. Zero lets the walk
    /// launch; a bomb emitted mid-walk keeps counting past a pending launch (the
    /// doubling note), and one expired mid-walk waits behind it too.
    /// </summary>
    public int BombCounter => _countedBombs.Count;

    /// <summary>
    /// Counts a bomb out, from its spawn until it flashes and expires.
    /// </summary>
    internal void RecordBombSpawned(MotherBrainBombState bomb) => _countedBombs.Add(bomb);

    /// <summary>
    /// Counts a bomb back in after it has gone from the world -- the nearing one's
    /// expiry alone, undersized at its second shot.
    /// </summary>
    internal void RecordBombRemoved(MotherBrainBombState bomb) => _countedBombs.Remove(bomb);

    /// <summary>
    /// A body-walk target locked after its delay, written back to the opcode stack's
    /// target slot.
    /// </summary>
    [StateSafe("Communal.")]
    public int BodyTargetXPosition { get; internal set; }

    [StateSafe("Communal.")]
    public MotherBrainHandBeamPhase HandBeamPhase { get; internal set; }

    [StateSafe("Communal.")]
    public FixedPosition<RoomPixels> HandBeamNextPosition { get; internal set; }

    [StateSafe("Communal.")]
    public PixelVelocity<RoomPixels> HandBeamNextVelocity { get; internal set; }

    [StateSafe("Communal.")]
    public TrigonometryAngle HandBeamNextAngle { get; internal set; }

    [StateSafe("Animation.")]
    public MotherBrainRainbowBeamAttackSequence? RainbowBeamSequence { get; private set; }

    /// <summary>
    /// Replaces any earlier sequence with a fresh one bound to this state. Until this runs,
    /// RainbowBeamSequence is null and StepRainbowBeam only hides the beam.
    /// </summary>
    internal MotherBrainRainbowBeamAttackSequence BeginLateFight() =>
        RainbowBeamSequence = new(this);

    /// <summary>
    /// Marked as counting entries reached through RainbowBeamSequence, so it is only meaningful
    /// alongside that sequence and should be restored with it.
    /// </summary>
    [StateSafe("Singly linked list count.", StateKind.LinkedList,
        ReferenceField = nameof(RainbowBeamSequence))]
    internal int PendingBabyCryCount { get; set; }

    /// <summary>
    /// Draws the beam from the head (the muzzle tip's offset is (0, 0)) along the
    /// attack's fixed angle, or hides it between attacks and before the late fight begins.
    /// </summary>
    internal void StepRainbowBeam(Position16<RoomPixels> head, MotherBrainRainbowBeamColours colours)
    {
        var sequence = RainbowBeamSequence;
        // The beam is hidden on any step with no sequence, no current attack, or an attack whose
        // beam is inactive, so it does not stay drawn once an attack stops being active.
        if (sequence is null || sequence.RainbowAttack is not { BeamActive: true } attack)
        {
            RainbowBeam.Hide();
            return;
        }

        // The angle comes from the sequence and the width from the current attack.
        RainbowBeam.Show(head, sequence.RainbowBeamAngle, attack.AngularWidth, colours);
    }

    [StateSafe("Communal.")]
    public TrigonometryAngle OnionRingsTargetAngle { get; internal set; }
}
