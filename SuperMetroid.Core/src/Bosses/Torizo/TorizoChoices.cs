using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>The Torizo's movement and attack choices.</summary>
internal sealed partial class TorizoChoices : IStateGraphNode
{
    private readonly EnemyRoomBinding _room;
    private readonly EnemyTerrain _terrain;

    internal TorizoChoices(
        EnemyRoomBinding room,
        EnemyTerrain terrain
    )
    {
        _room = room;
        _terrain = terrain;
    }

    /// <summary>
    /// True when the frame counter, offset by Samus' horizontal position in two-pixel steps,
    /// falls in the second half of the first-attack phase.
    /// </summary>
    internal static bool InFirstAttackPhase(int frameCounter, int samusX) =>
        TorizoCadenceDefinitions.FirstAttackPhase.IsInSecondHalfAt(
            frameCounter + TwoPixelStepsRoundedUp(samusX));

    /// <summary>
    /// Counts the two-pixel steps in a horizontal position, rounding a stray odd pixel upward.
    /// </summary>
    private static int TwoPixelStepsRoundedUp(int x) => (int)Math.Ceiling(x / 2.0);

    /// <summary>
    /// Branches when Samus is morphed close behind the Torizo, resetting the decision counter.
    /// </summary>
    internal static AnimationContinuation<TorizoBodySegment>? SelectGoldenTorizoMorphBallBranch(RoomEnemyPlace torizo, TorizoEnemyState state, SamusState samus, TorizoAnimation target)
    {
        // Only whole pixels are compared. For example, X values of 100 and 104 give a distance of
        // 4, the smallest that can take this branch.
        var distance = Math.Abs(samus.Position.X.Whole - torizo.Position.X.Whole);
        var morphed = SamusPoseTraits.IsIn(samus.Pose, SamusPoseFamily.TorizoSitDownBall);
        // Torizo starts this branch only when Samus is morphed close behind it.
        if (!TorizoFacing.FacesSamus(torizo, state, samus) && distance >= TorizoDecisionDefinitions.MorphedBehindNearest && distance < TorizoDecisionDefinitions.MorphedBehindFarthest && morphed)
        {
            // This reset restarts the count that lets the repeated jump fire at eight.
            state.DecisionCounter = 0;
            return TorizoAnimations.ContinueWith(target);
        }

        return null;
    }

    /// <summary>
    /// Branches when Torizo faces Samus within a modest horizontal band and the medium-range chance succeeds.
    /// Remembers the interrupted walk before the branch animation takes control.
    /// </summary>
    internal AnimationContinuation<TorizoBodySegment>? SelectGoldenTorizoMediumRangeBranch(RoomEnemyPlace torizo, TorizoEnemyState state, SamusState samus, AnimationPlayback<TorizoBodySegment> continuation, TorizoAnimation target)
    {
        // The && chain stops early, so the random number is generated only when Torizo faces Samus
        // within 32 through 95 pixels. At 96 apart, nothing is drawn.
        var distance = Math.Abs(samus.Position.X.Whole - torizo.Position.X.Whole);
        // A faced distance from 32 through 95 attempts the medium-range branch only when its random draw succeeds.
        if (TorizoFacing.FacesSamus(torizo, state, samus) && distance >= TorizoDecisionDefinitions.MediumRangeNearest && distance < TorizoDecisionDefinitions.MediumRangeFarthest && TorizoRandomRolls.MediumRangeAttack.IsTakenBy(_room.Random.Generate()))
        {
            // The saved continuation is the instruction already selected before the branch.
            state.InterruptedWalk = continuation;
            return TorizoAnimations.ContinueWith(target);
        }

        return null;
    }

    /// <summary>
    /// Leaps forward at a faced Samus at least 112 pixels away once her space-jump frames exceed 360,
    /// or earlier while horizontal input is held and the forward-leap roll does not take it.
    /// </summary>
    internal AnimationContinuation<TorizoBodySegment>? SelectGoldenTorizoSpaceJumpCounter(RoomEnemyPlace torizo, TorizoEnemyState state, SamusState samus, GameplayAction controllerInput, TorizoAnimation target)
    {
        // Distance and facing are checked before any random draw, so a near or unfaced Samus
        // consumes nothing.
        var distanceX = Math.Abs(samus.Position.X.Whole - torizo.Position.X.Whole);
        if (distanceX < TorizoDecisionDefinitions.ForwardLeapDistance || !TorizoFacing.FacesSamus(torizo, state, samus))
        {
            return null;
        }

        // Above 360 frames the leap skips both the input test and the roll. At 360 or fewer, Left
        // or Right must be held and the roll must not take it.
        if (state.SamusSpaceJumpFrames <= TorizoDecisionDefinitions.SpaceJumpLeapFrames)
        {
            // No random number is generated unless Left or Right is held.
            if (!GameplayActions.HasAny(controllerInput, GameplayAction.Left | GameplayAction.Right) || TorizoRandomDefinitions.ForwardLeap.IsTakenBy(_room.Random.Generate()))
            {
                return null;
            }
        }

        // The counter reset and the jump velocity are both set before the target animation is
        // returned.
        state.DecisionCounter = 0;
        StartGoldenTorizoForwardJump(state);
        return TorizoAnimations.ContinueWith(target);
    }

    /// <summary>
    /// Jumps backward once the decision counter reaches eight, or earlier when Samus is faced within 31 pixels.
    /// The decision counter is reset before the jump animation begins.
    /// </summary>
    internal static AnimationContinuation<TorizoBodySegment>? SelectGoldenTorizoRepeatedJump(RoomEnemyPlace torizo, TorizoEnemyState state, SamusState samus, TorizoAnimation target)
    {
        var distance = Math.Abs(samus.Position.X.Whole - torizo.Position.X.Whole);
        // At eight or more, distance and facing are ignored. Below eight, a faced Samus must be
        // within 31 pixels, so 31 jumps and 32 does not.
        if (state.DecisionCounter < 8)
        {
            if (distance >= 32 || !TorizoFacing.FacesSamus(torizo, state, samus))
            {
                return null;
            }
        }

        state.DecisionCounter = 0;
        StartBackwardJump(state);
        return TorizoAnimations.ContinueWith(target);
    }

    /// <summary>
    /// Moves the Torizo one walking step over the terrain and aligns it with slopes.
    /// A wall turns it about; once it faces away from Samus, a turn toward her is scheduled after the walker's turn delay.
    /// </summary>
    internal AnimationContinuation<TorizoBodySegment>? ProcessTorizoWalkStep(RoomEnemyPlace torizo, TorizoEnemyState state, SamusState samus, RoomLevelData level, TorizoWalker walker, int stepPixels)
    {
        // The walking velocity is set before the move and stays set even when a wall blocks the
        // step.
        state.Velocity = state.Velocity.WithX(TorizoWalkLeftVelocity.Of(stepPixels));
        var step = SignedSixteenSixteen.FromWholePixels(stepPixels);
        // A true result means the step hit a wall.
        if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, torizo, step))
        {
            // A wall turns Torizo about.
            state.TurnTowardSamus = null;
            // Dropping the pending turn leaves the wall turn as the only turn, and slope alignment
            // is skipped on this step.
            return TorizoAnimations.ContinueWith(walker.TurnAbout(state));
        }

        // Slope alignment runs only after a step that a wall did not block.
        EnemyTerrain.AlignEnemyYWithNonSquareSlope(level, torizo);
        if (FacesAwayFromSamus(torizo, state, samus))
        {
            // ??= keeps a countdown that is already running, so facing away on every step does not
            // restart the delay.
            state.TurnTowardSamus ??= BossCountdown.Lasting(walker.TurnDelay);
        }

        // Null lets the current walk animation carry on.
        return null;
    }

    /// <summary>
    /// Starts the golden Torizo's forward jump with the forward-leap side speed toward its facing,
    /// the forward-leap rise and leap gravity.
    /// </summary>
    private static void StartGoldenTorizoForwardJump(TorizoEnemyState state)
    {
        var side = TorizoMotionDefinitions.ForwardLeapSideSpeed;
        // The side speed points along the current facing, so a right-facing Torizo leaps to the
        // right.
        state.Velocity = new PixelVelocity<RoomPixels>(
            TowardDirection.Toward(side, TorizoFacing.Posture(state).Facing),
            TorizoMotionDefinitions.ForwardLeapRise
        );
        state.JumpAcceleration = TorizoMotionDefinitions.LeapGravity;
    }

    /// <summary>
    /// Starts a backward jump with the backward-jump side speed and rise.
    /// The reversed facing direction sends Torizo away from Samus.
    /// Reuses the same gravity installation as the forward jump.
    /// </summary>
    private static void StartBackwardJump(TorizoEnemyState state)
    {
        var side = TorizoMotionDefinitions.BackwardJumpSideSpeed;
        // Reversing the facing means a right-facing Torizo moves left, away from a Samus it faces.
        state.Velocity = new PixelVelocity<RoomPixels>(
            TowardDirection.Toward(side, HorizontalDirectionTurns.Reversed(TorizoFacing.Posture(state).Facing)),
            TorizoMotionDefinitions.BackwardJumpRise
        );
        state.JumpAcceleration = TorizoMotionDefinitions.LeapGravity;
    }

    /// <summary>
    /// When Samus is within 55 pixels and not behind the Torizo, saves the already-selected continuation
    /// and branches to the target animation.
    /// </summary>
    internal static AnimationContinuation<TorizoBodySegment>? SelectBombTorizoCloseBehindBranch(RoomEnemyPlace torizo, TorizoEnemyState state, SamusState samus, AnimationPlayback<TorizoBodySegment> continuation, TorizoAnimation target)
    {
        // Samus 56 pixels away or more is out of reach of this branch.
        if (Math.Abs(samus.Position.X.Whole - torizo.Position.X.Whole) >= TorizoDecisionDefinitions.CloseBehindDistance)
        {
            return null;
        }

        // Samus behind the Torizo does not take this branch.
        if (FacesAwayFromSamus(torizo, state, samus))
        {
            return null;
        }

        // Branching away from the already-selected continuation lets the branch animation return to it.
        state.InterruptedWalk = continuation;
        return TorizoAnimations.ContinueWith(target);
    }

    /// <summary>
    /// Jumps backward when Torizo faces Samus and the distance between them remains below 32 pixels.
    /// </summary>
    internal static AnimationContinuation<TorizoBodySegment>? SelectBombTorizoCloseFrontJump(RoomEnemyPlace torizo, TorizoEnemyState state, SamusState samus, TorizoAnimation target)
    {
        // Unlike the golden repeated jump, this jump leaves the decision counter unchanged.
        if (Math.Abs(samus.Position.X.Whole - torizo.Position.X.Whole) >= TorizoDecisionDefinitions.CloseInFrontDistance || !TorizoFacing.FacesSamus(torizo, state, samus))
        {
            return null;
        }

        StartBackwardJump(state);
        return TorizoAnimations.ContinueWith(target);
    }

    /// <summary>True when Samus is on Torizo's far side, using her horizontal position.</summary>
    private static bool FacesAwayFromSamus(RoomEnemyPlace torizo, TorizoEnemyState torizoEnemyState, SamusState samus)
    {
        var torizoFacesRight = TorizoFacing.FacesRight(torizoEnemyState);
        // When the X values are equal, Samus is not counted as left.
        var samusIsLeft = samus.Position.X.Whole < torizo.Position.X.Whole;

        // With equal X, a left-facing Torizo is counted as facing away, and a right-facing one as
        // facing her.
        return torizoFacesRight == samusIsLeft;
    }

    #region State Graph Methods

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Torizo_TorizoChoices(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Bosses_Torizo_TorizoChoices(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Bosses_Torizo_TorizoChoices(IStateGraphWriter __writer)
    {
        // The count and write order must match the reads in the restore constructor.
        __writer.Fields(2);
        
        // Field 1/2
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoChoices_0);
        __writer.Write(_room);
        
        // Field 2/2
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoChoices_1);
        __writer.Write(_terrain);
        
    }

    private void __StateVisitOwn_SuperMetroid_Core_Bosses_Torizo_TorizoChoices(IStateGraphVisitor __visitor)
    {
        // Field 1/2
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoChoices_0, _room);
        
        // Field 2/2
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoChoices_1, _terrain);
    }

    private void __StateVisit_SuperMetroid_Core_Bosses_Torizo_TorizoChoices(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Bosses_Torizo_TorizoChoices(__visitor);
    }

    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private TorizoChoices(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        
        __reader.Fields(2);
        
        // Field 1/2
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoChoices_0);
        _room = __reader.Read<SuperMetroid.Core.Enemies.EnemyRoomBinding>();
        
        // Field 2/2
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Torizo_TorizoChoices_1);
        _terrain = __reader.Read<SuperMetroid.Core.Enemies.EnemyTerrain>();
        
    }

    void SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(TorizoChoices)))
        {
            return;
        }
        
        __registry.Node<TorizoChoices>(
            new StateGraphName(
                "SuperMetroid.Core.Bosses.Torizo.TorizoChoices",
                []
            ),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Torizo_TorizoChoices(__writer),
            (__reader) => new TorizoChoices(__reader, default),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_Torizo_TorizoChoices(__visitor),
            null
        );
    }
    
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Torizo_TorizoChoices_0 = new(
        "SuperMetroid.Core.Bosses.Torizo.TorizoChoices",
        nameof(_room)
    );
    
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Torizo_TorizoChoices_1 = new(
        "SuperMetroid.Core.Bosses.Torizo.TorizoChoices",
        nameof(_terrain)
    );
    #endregion # State Graph Methods
}
