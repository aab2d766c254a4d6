/*
 * Records, for one frame of Samus control, the values and outcomes that the input, movement and
 * pose steps read back later in the same frame. Callers fill it through the Sample, Begin, Replace
 * and Record methods, which are the only code here that sets the properties apart from the restore
 * constructor. Some of these methods depend on earlier ones: the pose-input locks read the
 * frame-start movement type and the enemy-update flag, so those must be captured first. The rest
 * of the class saves and restores all 32 properties as a state-graph node, using a fixed field
 * order that the reader and writer both follow.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Death;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus;

// Resolved control state and facts captured while the input → movement → pose
// phases compose. `Mode` is the controller chosen before the phases; `Sample`/
// `Set`/`Record` are the moment-capturing hooks StepFrame invokes at the exact
// spots the capture sites stand in.
internal sealed partial class SamusControlFrame : IStateGraphNode
{
    // Camera boundary position before the frame — read after movement to drive
    // deadzone-push follow and the sloped one-way camera exemption.
    internal FixedPosition<RoomPixels> PreviousCameraPoint { get; private set; }

    // Pose ids the frame's movement and resolution steps run against.
    internal SamusPoseId PoseAtFrameStart { get; private set; }
    /// <summary>
    /// Starts equal to PoseAtFrameStart, because SampleFrameStartPose sets both. It differs only
    /// once SampleMovementPose has been called later in the frame.
    /// </summary>
    internal SamusPoseId PoseAtMovement { get; private set; }

    // Held-input pose resolution sees the movement straddling its physical
    // start. Damage knockback and the transition flags belong to that same
    // time; live owner fields keep their compatibility edges at this snapshot.
    internal SamusMovementType MovementTypeAtFrameStart { get; private set; }
    /// <summary>
    /// Set by SampleDeathOwnership. It stays false on a new instance until that call is made.
    /// </summary>
    internal bool DeathOwnsSamus { get; private set; }
    /// <summary>
    /// Null means X-ray was not activated on this instance. It becomes non-null only through
    /// RecordXrayActivation, and nothing in this class sets it back to null.
    /// </summary>
    internal XrayActivation? XrayActivation { get; private set; }
    /// <summary>
    /// Captured by BeginControl together with Mode, so it describes the movement type handed in
    /// when the control mode was chosen.
    /// </summary>
    internal SamusMovementType MovementBeforeXrayAdmission { get; private set; }

    /// <summary>
    /// Copied from SamusState.BombJumpPoseInputLocked by SamplePoseInputLocks, and also folded into
    /// ActorLocksPoseInput.
    /// </summary>
    internal bool BombJumpLocksPoseInput { get; private set; }
    /// <summary>
    /// Taken from the pose lookup's UsesPoseDefinitionFallback flag, so true means the lookup fell
    /// back to the pose definition instead of taking a pose from input.
    /// </summary>
    internal bool InputChoseNoPose { get; private set; }

    /// <summary>
    /// Holds a record value. ReplaceMovementMode swaps only its Movement member, and BeginControl
    /// replaces the whole value.
    /// </summary>
    internal SamusControlMode Mode { get; private set; }
    /// <summary>
    /// Set only by SampleMovementOwner. BeginControl and ReplaceMovementMode leave it as it is.
    /// </summary>
    internal SamusMovementOwner MovementOwner { get; private set; }

    // The deceleration decomposition's direction + base-component test,
    // captured at the frame-start pose lookup.
    internal bool DeceleratingFallbackHasMomentum { get; private set; }
    /// <summary>
    /// Plain latch for SampleMovementEnabled. Its default is false until that method is called.
    /// </summary>
    internal bool MovementEnabled { get; private set; }
    /// <summary>
    /// Records whether the enemy update ran ahead of this frame's control steps, as reported by the
    /// caller of RecordEnemyUpdateRanFirst.
    /// </summary>
    internal bool EnemyUpdateRanFirst { get; private set; }
    /// <summary>
    /// Also read by InputHandlingLocked, so it feeds ActorLocksPoseInput. It must be recorded
    /// before SamplePoseInputLocks runs, or the lock value will use the old flag.
    /// </summary>
    internal bool EnemyUpdateReleasedInputLock { get; private set; }

    // Whether X-ray built its own private control mode.
    internal bool XrayOwnsPoseInput { get; private set; }
    /// <summary>
    /// The OR of four inputs, computed in SamplePoseInputLocks. Any one of them being true sets it
    /// true.
    /// </summary>
    internal bool ActorLocksPoseInput { get; private set; }
    /// <summary>
    /// True only when the frame-start movement type was PostureTransition at the moment
    /// SamplePoseInputLocks ran.
    /// </summary>
    internal bool PostureTransitionSkipsPoseInput { get; private set; }
    /// <summary>
    /// Plain latch for SampleInputHandlingRuns.
    /// </summary>
    internal bool InputHandlingRuns { get; private set; }
    /// <summary>
    /// Plain latch for SampleGrappleOwnership. It is separate from MovementOwner and is not derived
    /// from it.
    /// </summary>
    internal bool GrappleOwnsMovement { get; private set; }

    /// <summary>
    /// Plain latch for SampleGrappleReleasePoseInput.
    /// </summary>
    internal bool GrappleReleaseAcceptsPoseInput { get; private set; }

    /// <summary>
    /// Each result property below stays null until its own Record overload is called on this
    /// instance. A non-null value means that movement owner reported an outcome; nothing in this
    /// class clears these back to null.
    /// </summary>
    internal GroundedMovementResult? GroundedMovement { get; private set; }
    internal AerialMovementResult? AerialMovement { get; private set; }
    internal MorphBallMovementResult? MorphBallMovement { get; private set; }
    internal BombJumpMovementResult? BombJumpMovement { get; private set; }
    internal KnockbackMovementResult? KnockbackMovement { get; private set; }
    internal GrappleMovementResult? GrappleMovement { get; private set; }
    internal ShinesparkMovementResult? ShinesparkMovement { get; private set; }
    internal CrystalFlashMovementResult? CrystalFlashMovement { get; private set; }
    internal XrayBeamStepResult? XrayBeamStep { get; private set; }
    internal SamusDeathSequenceStepResult? DeathSequenceStep { get; private set; }
    internal DrainedSamusMovementResult? DrainedMovement { get; private set; }

    /// <summary>
    /// Stores the full fixed-point position. SnapCameraPoint later changes only its whole part.
    /// </summary>
    internal void SampleCameraPoint(FixedPosition<RoomPixels> point) => PreviousCameraPoint = point;

    // Death teardown snaps the camera sample too: the transient dead post must
    // not strand the frame's deadzone-follow or one-way-exemption basis.
    internal void SnapCameraPoint(Position16<RoomPixels> whole) => PreviousCameraPoint = PreviousCameraPoint.WithWhole(whole);

    /// <summary>
    /// Writes the same pose into both snapshots. Any SampleMovementPose call must therefore come
    /// after this one, or it will be overwritten.
    /// </summary>
    internal void SampleFrameStartPose(SamusPoseId pose)
    {
        PoseAtFrameStart = pose;
        PoseAtMovement = pose;
    }

    /// <summary>
    /// Must run before SamplePoseInputLocks, because that method derives
    /// PostureTransitionSkipsPoseInput from this value.
    /// </summary>
    internal void SampleMovementType(SamusMovementType type) => MovementTypeAtFrameStart = type;

    /// <summary>
    /// Plain latch for the death-ownership test taken at frame start.
    /// </summary>
    internal void SampleDeathOwnership(bool owns) => DeathOwnsSamus = owns;

    /// <summary>
    /// Fixes the chosen controller for the frame. It does not touch MovementOwner, the pose
    /// snapshots or any recorded result.
    /// </summary>
    internal void BeginControl(
        SamusControlMode mode,
        bool hasXraySession,
        SamusMovementType movementBeforeXray)
    {
        // Stored as given. ReplaceMovementMode may later swap its movement member.
        Mode = mode;
        // Only the presence of an X-ray session is kept here, not the session itself.
        XrayOwnsPoseInput = hasXraySession;
        MovementBeforeXrayAdmission = movementBeforeXray;
    }

    /// <summary>
    /// Takes a snapshot of the three pose-input flags from Samus's current state. Later changes to
    /// SamusState or to EnemyUpdateReleasedInputLock do not update them until this is called again.
    /// </summary>
    internal void SamplePoseInputLocks(SamusState samus, bool poseInputLocked)
    {
        // Assigned first because the next line reads it.
        BombJumpLocksPoseInput = samus.BombJumpPoseInputLocked;
        // Example: InputLocked false, enemy flag false, bomb-jump lock false and poseInputLocked
        // true gives true. All four must be false for this to be false.
        ActorLocksPoseInput = (InputHandlingLocked(samus) || BombJumpLocksPoseInput) || poseInputLocked;
        // Reads the previously sampled movement type, not SamusState, so SampleMovementType has to
        // come before this call.
        PostureTransitionSkipsPoseInput = MovementTypeAtFrameStart == SamusMovementType.PostureTransition;
    }

    /// <summary>
    /// Captures two facts from the frame-start pose lookup in one call, so they are taken from the
    /// same moment.
    /// </summary>
    internal void SamplePoseLookup(SamusPoseTransitionLookup lookup, SamusState samus)
    {
        // Copies the lookup's fallback flag without interpreting it further.
        InputChoseNoPose = lookup.UsesPoseDefinitionFallback;
        // Reads the base-speed test from Samus's horizontal speed as it is when this method is
        // called.
        DeceleratingFallbackHasMomentum = samus.HorizontalSpeed.HasBaseSpeed;
    }

    /// <summary>
    /// Plain latch. Its meaning comes from the caller's enabled test.
    /// </summary>
    internal void SampleMovementEnabled(bool enabled) => MovementEnabled = enabled;

    /// <summary>
    /// Plain latch for whether the input-handling step runs this frame.
    /// </summary>
    internal void SampleInputHandlingRuns(bool runs) => InputHandlingRuns = runs;

    /// <summary>
    /// Any call, including one with a null pose, leaves XrayActivation non-null. So
    /// XrayActivatedThisFrame becomes true even when no activation pose is given.
    /// </summary>
    internal void RecordXrayActivation(SamusPoseId? activationPose) => XrayActivation = new XrayActivation(activationPose);

    /// <summary>Whether x-ray was activated this frame: <see cref="XrayActivation"/> was recorded.</summary>
    internal bool XrayActivatedThisFrame => XrayActivation is not null;

    // `SamusGrappleControl` owns `UpdateGrappleMovement` when active or ended.
    internal void SampleGrappleOwnership(bool owns) => GrappleOwnsMovement = owns;

    /// <summary>
    /// Sets the named owner independently of Mode, which lets ReplaceMovementMode change the mode
    /// while this stays as it is.
    /// </summary>
    internal void SampleMovementOwner(SamusMovementOwner owner) => MovementOwner = owner;

    // Native grapple release installs a fresh normal mode while the named
    // MovementOwner remains `Grapple` for the same collision owner block.
    internal void ReplaceMovementMode(SamusMovementMode movement)
    {
        // Every other member of the mode, and MovementOwner, is carried over unchanged.
        Mode = Mode with { Movement = movement };
    }

    /// <summary>
    /// Plain latch. The grapple-release path supplies whether pose input is accepted.
    /// </summary>
    internal void SampleGrappleReleasePoseInput(bool accepts) => GrappleReleaseAcceptsPoseInput = accepts;

    // The movement step reads a pose of its own: knockback imports the
    // reversed facing, and a morph-ball release runs from the sampled pose
    // rather than the frame-start one.
    internal void SampleMovementPose(SamusPoseId pose) => PoseAtMovement = pose;

    // The record sites: the condition runs pass the owner's outcome in.
    internal void Record(GroundedMovementResult result) => GroundedMovement = result;
    /// <summary>
    /// Each overload replaces any earlier result of the same type, so a second call in one frame
    /// keeps only the latest.
    /// </summary>
    internal void Record(AerialMovementResult result) => AerialMovement = result;
    internal void Record(MorphBallMovementResult result) => MorphBallMovement = result;
    internal void Record(BombJumpMovementResult result) => BombJumpMovement = result;
    internal void Record(KnockbackMovementResult result) => KnockbackMovement = result;
    internal void Record(GrappleMovementResult result) => GrappleMovement = result;
    internal void Record(ShinesparkMovementResult result) => ShinesparkMovement = result;
    internal void Record(CrystalFlashMovementResult result) => CrystalFlashMovement = result;
    internal void Record(XrayBeamStepResult result) => XrayBeamStep = result;
    internal void Record(SamusDeathSequenceStepResult result) => DeathSequenceStep = result;
    internal void Record(DrainedSamusMovementResult result) => DrainedMovement = result;

    /// <summary>
    /// Plain latch, separate from the input-lock release recorded next.
    /// </summary>
    internal void RecordEnemyUpdateRanFirst(bool ranFirst) => EnemyUpdateRanFirst = ranFirst;

    // Installed enemy updates may clear PoseInputLock before controller lookup.
    internal void RecordEnemyUpdateReleasedInputLock(bool released) => EnemyUpdateReleasedInputLock = released;

    // PLM input-disable remains a later owner-tail guard, but not an original
    // vtable dispatch on the NMI path with which `CalculateMovement` begins.
    internal bool InputHandlingLocked(SamusState samus) =>
        samus.Control.InputLocked || EnemyUpdateReleasedInputLock;

    /// <summary>
    /// A new frame starts with every enum at its default, every flag false, every result and
    /// XrayActivation null, and a default camera point.
    /// </summary>
    public SamusControlFrame()
    {
    }

    /// <summary>
    /// Restore path used by the node factory in __StateRegister. The attribute tells the compiler
    /// that this constructor counts as setting required members.
    /// </summary>
    [SetsRequiredMembers]
    private SamusControlFrame(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Passes the new instance to the reader before any field is read.
        __reader.Created(this);
        // The field count and the order of the reads below must match __StateWriteOwn exactly.
        // Adding a property means updating the count, both methods and a new StateGraphField.
        __reader.Fields(32);
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_0);
        // Each read is preceded by its field key, using the same key objects the writer emits.
        PreviousCameraPoint = __reader.Read<FixedPosition<RoomPixels>>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_1);
        PoseAtFrameStart = __reader.ReadEnum<SamusPoseId>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_2);
        PoseAtMovement = __reader.ReadEnum<SamusPoseId>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_3);
        MovementTypeAtFrameStart = __reader.ReadEnum<SamusMovementType>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_4);
        DeathOwnsSamus = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_5);
        // Read as a nullable, so a frame saved without X-ray activation restores with
        // XrayActivatedThisFrame false.
        XrayActivation = __reader.Read<XrayActivation?>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_6);
        MovementBeforeXrayAdmission = __reader.ReadEnum<SamusMovementType>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_7);
        BombJumpLocksPoseInput = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_8);
        InputChoseNoPose = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_9);
        // Mode is read as a whole value, while MovementOwner, read next, is an enum. This matches
        // WriteValue and WriteEnum on the write side.
        Mode = __reader.Read<SamusControlMode>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_10);
        MovementOwner = __reader.ReadEnum<SamusMovementOwner>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_11);
        DeceleratingFallbackHasMomentum = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_12);
        MovementEnabled = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_13);
        EnemyUpdateRanFirst = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_14);
        EnemyUpdateReleasedInputLock = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_15);
        XrayOwnsPoseInput = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_16);
        ActorLocksPoseInput = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_17);
        PostureTransitionSkipsPoseInput = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_18);
        InputHandlingRuns = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_19);
        GrappleOwnsMovement = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_20);
        GrappleReleaseAcceptsPoseInput = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_21);
        // The nullable result reads mirror the writer's plain Write calls, so a null saved here
        // comes back null.
        GroundedMovement = __reader.Read<GroundedMovementResult?>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_22);
        AerialMovement = __reader.Read<AerialMovementResult?>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_23);
        MorphBallMovement = __reader.Read<MorphBallMovementResult?>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_24);
        BombJumpMovement = __reader.Read<BombJumpMovementResult?>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_25);
        KnockbackMovement = __reader.Read<KnockbackMovementResult?>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_26);
        GrappleMovement = __reader.Read<GrappleMovementResult?>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_27);
        ShinesparkMovement = __reader.Read<ShinesparkMovementResult?>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_28);
        CrystalFlashMovement = __reader.Read<CrystalFlashMovementResult?>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_29);
        XrayBeamStep = __reader.Read<XrayBeamStepResult?>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_30);
        DeathSequenceStep = __reader.Read<SamusDeathSequenceStepResult?>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_31);
        DrainedMovement = __reader.Read<DrainedSamusMovementResult?>();
    }

    /// <summary>
    /// Explicit interface method that only forwards to the static registration, so describing an
    /// instance and registering the type do the same work.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    /// <summary>
    /// Registers this type's node and then the types of its enum and position fields.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method stops here, and the dependent registrations below
        // are skipped as well.
        if (!__registry.Begin(typeof(SamusControlFrame)))
        {
            return;
        }

        // Supplies the stored type name, the writer, a reader factory that calls the restore
        // constructor with a default StateGraphRestore, the child visitor, and null as the last
        // argument.
        __registry.Node<SamusControlFrame>(
            new StateGraphName("SuperMetroid.Core.Samus.SamusControlFrame"),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_SamusControlFrame(__writer),
            __reader => new SamusControlFrame(__reader, default(StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_SamusControlFrame(__visitor),
            null);
        // Only the camera point type and three enums are registered from here.
        FixedPosition<RoomPixels>.__StateRegister(__registry);
        // Each enum is registered under a fixed name string, so renaming the C# enum does not
        // change the name it is stored under.
        __registry.Enum<SamusPoseId>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseId"), false);
        __registry.Enum<SamusMovementType>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusMovementType"), false);
        __registry.Enum<SamusMovementOwner>(new StateGraphName("SuperMetroid.Core.Samus.SamusMovementOwner"), false);
    }

    /// <summary>
    /// Write entry point passed to the registry. It writes only this class's own fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_SamusControlFrame(IStateGraphWriter __writer)
    {
        // Delegates to the field-by-field writer, which holds the fixed order.
        __StateWriteOwn_SuperMetroid_Core_Samus_SamusControlFrame(__writer);
    }

    /// <summary>
    /// Emits the field count and then each key followed by its value, in the same order the restore
    /// constructor reads them.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Samus_SamusControlFrame(IStateGraphWriter __writer)
    {
        // Must equal the number of Field/Write pairs below, which is 32.
        __writer.Fields(32);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_0);
        __writer.WriteValue(PreviousCameraPoint);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_1);
        __writer.WriteEnum(PoseAtFrameStart);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_2);
        __writer.WriteEnum(PoseAtMovement);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_3);
        __writer.WriteEnum(MovementTypeAtFrameStart);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_4);
        __writer.WriteScalar(DeathOwnsSamus);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_5);
        // Nullable values use Write, which lets a missing activation round-trip as null.
        __writer.Write(XrayActivation);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_6);
        __writer.WriteEnum(MovementBeforeXrayAdmission);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_7);
        __writer.WriteScalar(BombJumpLocksPoseInput);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_8);
        __writer.WriteScalar(InputChoseNoPose);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_9);
        // Mode and PreviousCameraPoint use WriteValue, enums use WriteEnum and booleans use
        // WriteScalar, matching Read, ReadEnum and ReadScalar in the restore constructor.
        __writer.WriteValue(Mode);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_10);
        __writer.WriteEnum(MovementOwner);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_11);
        __writer.WriteScalar(DeceleratingFallbackHasMomentum);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_12);
        __writer.WriteScalar(MovementEnabled);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_13);
        __writer.WriteScalar(EnemyUpdateRanFirst);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_14);
        __writer.WriteScalar(EnemyUpdateReleasedInputLock);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_15);
        __writer.WriteScalar(XrayOwnsPoseInput);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_16);
        __writer.WriteScalar(ActorLocksPoseInput);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_17);
        __writer.WriteScalar(PostureTransitionSkipsPoseInput);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_18);
        __writer.WriteScalar(InputHandlingRuns);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_19);
        __writer.WriteScalar(GrappleOwnsMovement);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_20);
        __writer.WriteScalar(GrappleReleaseAcceptsPoseInput);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_21);
        // Every result property is written, even though the visitor below reports only three of
        // them.
        __writer.Write(GroundedMovement);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_22);
        __writer.Write(AerialMovement);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_23);
        __writer.Write(MorphBallMovement);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_24);
        __writer.Write(BombJumpMovement);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_25);
        __writer.Write(KnockbackMovement);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_26);
        __writer.Write(GrappleMovement);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_27);
        __writer.Write(ShinesparkMovement);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_28);
        __writer.Write(CrystalFlashMovement);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_29);
        __writer.Write(XrayBeamStep);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_30);
        __writer.Write(DeathSequenceStep);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_31);
        __writer.Write(DrainedMovement);
    }

    /// <summary>
    /// Reports three result properties as children, keyed by the same field objects used for
    /// saving. The other captured values are not passed to the visitor.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Samus_SamusControlFrame(IStateGraphVisitor __visitor)
    {
        // Keys 21, 23 and 24 pair with GroundedMovement, MorphBallMovement and BombJumpMovement,
        // the same pairing used by the writer.
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_21, GroundedMovement);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_23, MorphBallMovement);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_SamusControlFrame_24, BombJumpMovement);
    }

    /// <summary>
    /// Visit entry point passed to the registry. It visits only this class's own children.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Samus_SamusControlFrame(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Samus_SamusControlFrame(__visitor);
    }

    /// <summary>
    /// Each key pairs the fixed type name with a property name as literal strings. Renaming a
    /// property does not change its stored name unless these strings are changed too.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_0 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "PreviousCameraPoint");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_1 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "PoseAtFrameStart");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_2 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "PoseAtMovement");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_3 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "MovementTypeAtFrameStart");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_4 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "DeathOwnsSamus");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_5 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "XrayActivation");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_6 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "MovementBeforeXrayAdmission");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_7 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "BombJumpLocksPoseInput");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_8 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "InputChoseNoPose");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_9 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "Mode");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_10 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "MovementOwner");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_11 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "DeceleratingFallbackHasMomentum");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_12 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "MovementEnabled");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_13 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "EnemyUpdateRanFirst");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_14 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "EnemyUpdateReleasedInputLock");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_15 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "XrayOwnsPoseInput");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_16 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "ActorLocksPoseInput");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_17 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "PostureTransitionSkipsPoseInput");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_18 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "InputHandlingRuns");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_19 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "GrappleOwnsMovement");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_20 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "GrappleReleaseAcceptsPoseInput");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_21 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "GroundedMovement");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_22 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "AerialMovement");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_23 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "MorphBallMovement");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_24 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "BombJumpMovement");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_25 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "KnockbackMovement");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_26 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "GrappleMovement");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_27 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "ShinesparkMovement");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_28 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "CrystalFlashMovement");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_29 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "XrayBeamStep");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_30 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "DeathSequenceStep");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_SamusControlFrame_31 = new StateGraphField("SuperMetroid.Core.Samus.SamusControlFrame", "DrainedMovement");
}
