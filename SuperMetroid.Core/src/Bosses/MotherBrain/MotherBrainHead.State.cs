/*
 * Runs Mother Brain's brain enemy: it sets up the head, moves the brain each update according to
 * its brain action, and draws the brain and its neck joints. Drawing also advances the brain
 * animation. Each animation cue goes to the baby or late-fight handlers while a rainbow-beam
 * sequence exists, and to the general cue cases otherwise. A cue can queue a sound, spawn a
 * projectile, toggle a flag on the shared MotherBrainEnemyState, or return a segment that restarts
 * the head animation. Neck angles must be stepped in the main update before drawing, because
 * drawing reads joint positions that only StepMotherBrainNeck places.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Enemies.Corpses;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Drawing;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal sealed partial class MotherBrainHead : IStateGraphNode
{
    /// <summary>
    /// Copies each injected service into the readonly fields; nothing else in the class reassigns
    /// them.
    /// </summary>
    internal MotherBrainHead(MotherBrainHeadDependencies dependencies)
    {
        _room = dependencies.Room;
        _places = dependencies.Places;
        _projectiles = dependencies.Projectiles;
        _audio = dependencies.Audio;
        _presentation = dependencies.Presentation;
        _frameContext = dependencies.FrameContext;
        _roomActors = dependencies.RoomActors;
        _projectileAttacks = dependencies.ProjectileAttacks;
    }

    /// <summary>
    /// Starts the head at 3000 health, hidden, blocking the plasma beam, with the brain animation
    /// on the closed-mouth whole-head segment; it returns the same state object it was given.
    /// </summary>
    internal static MotherBrainEnemyState InitializeMotherBrainHead(RoomEnemyPlace head, MotherBrainEnemyState state)
    {
        state.NotNull();
        head.Health = 3000;
        head.AnimationClock.StepOnNextUpdate();
        head.Contact = head.Contact.With(EnemyContact.BlocksPlasmaBeam);
        head.Presence = head.Presence.With(EnemyPresence.Hidden);
        MotherBrainEncounterAccess.SetMotherBrainBrainAnimation(state, MotherBrainHeadSegment.WholeHeadMouthClosed);
        return state;
    }

    /// <summary>
    /// Once the animation clock reports expiry, the head switches to the brain hit-area frame
    /// through ShowBrainHitArea.
    /// </summary>
    internal static void AdvanceMotherBrainHeadPlace(RoomEnemyPlace head)
    {
        if (head.AnimationClock.Expire()) ShowBrainHitArea(head);
    }

    internal static void ShowBrainHitArea(RoomEnemyPlace place)
    {
        place.Frame = EnemyFrameId.MotherBrainBrainHitArea;
        place.AnimationClock.ShowForGood();
    }

    /// <summary>
    /// Built lazily on first access through the field keyword. ShowsBrainAlone only records what
    /// was drawn, while ShowsBrainOnNeck also moves the neck and snaps the head to it.
    /// </summary>
    [StateGraphCatalog]
    private static IdentityTable<MotherBrainBrainAction, Action<RoomEnemyPlace, MotherBrainEnemyState, SamusState>> RunMotherBrainHeadMainForMotherBrainBrainAction =>
        field ??= new(new Dictionary<MotherBrainBrainAction, Action<RoomEnemyPlace, MotherBrainEnemyState, SamusState>>
    {
        [MotherBrainBrainAction.ShowsBrainAlone] = (head, state, samus) =>
        {
            state.BrainActionDrawn = MotherBrainBrainAction.ShowsBrainAlone;
        },
        [MotherBrainBrainAction.ShowsBrainOnNeck] = (head, state, samus) =>
        {
            // The neck must be stepped first, because BrainAnchor is only current after
            // PlaceJoints runs; the head is then placed a fixed offset above that joint.
            StepMotherBrainNeck(state, samus);
            head.Position = head.Position.WithWhole(state.Neck.BrainAnchor.Position + MotherBrainNeckJointDefinitions.BrainAboveAnchor);
            state.BrainActionDrawn = MotherBrainBrainAction.ShowsBrainOnNeck;
        },
    });

    internal static void RunMotherBrainHeadMain(RoomEnemyPlace head, MotherBrainEnemyState state, SamusState samus)
    {
        RunMotherBrainHeadMainForMotherBrainBrainAction[state.BrainAction](head, state, samus);
    }

    /// <summary>
    /// Returns without drawing when state is null, DrawBrain is not true, or there is no head. A
    /// null brain picture skips the neck as well. The brain is tinted with the hurt-flash look
    /// during the second half of the hurt-flash countdown. The neck is drawn only when DrawNeck is
    /// set and the body is not hidden.
    /// </summary>
    internal void DrawMotherBrainBrainAndNeck(MotherBrainEnemyState state, SpriteFrameBuffer? sprites,
        Position16<RoomPixels> camera, SamusState samus)
    {
        var head = state?.Head;
        if (state?.DrawBrain != true || head is null) return;
        // Because && short-circuits, the room's random value is read only when small breath is
        // enabled and none is active, so the random sequence advances only in that case.
        if (state.SmallPurpleBreathGenerationEnabled && !state.SmallPurpleBreathActive && BossRandomRolls.InLowerHalf(_room.Random.Read()))
        {
            SpawnMotherBrainPurpleBreathSmall(state);
        }

        if (PlayMotherBrainBrain(state, samus) is not { } brainPicture) return;
        var frameId = brainPicture.Frame;
        var brainShake = GetMotherBrainBrainShake(state, head, brainPicture.Shook);
        DrawMotherBrainWorldFrame(sprites, new SpriteSource(SpriteSourceKind.MotherBrainBrain),
            new MotherBrainWorldFrame(frameId, head.Position.Whole + brainShake,
                MotherBrainCadenceDefinitions.HurtFlashWhite.IsInSecondHalfAt(head.HurtFlash.UpdatesLeft) ? EnemyShades.HurtFlashLook : state.Colours.OwnShading),
            camera, ShownCorpseRows(state));
        if (!state.DrawNeck) return;
        if (state.Body.Presence.HasAny(EnemyPresence.Hidden)) return;
        // The neck shake is derived from the hurt-flash countdown alone, so the neck only shakes
        // while the head is flashing.
        var neckShake = MotherBrainShake.OffsetOn(MotherBrainCadenceDefinitions.NeckShakeStep, head.HurtFlash.UpdatesLeft);
        // Joints are drawn from last to first, and every joint shares the brain's shading and
        // corpse-rot rows.
        foreach (var joint in state.Neck.Joints.Reverse())
        {
            DrawMotherBrainWorldFrame(sprites, new SpriteSource(SpriteSourceKind.MotherBrainNeck),
                new MotherBrainWorldFrame(EnemyFrameId.MotherBrainNeckJoint, joint.Position + neckShake, state.Colours.OwnShading),
                camera, ShownCorpseRows(state));
        }
    }

    /// <summary>
    /// Null when there is no rainbow-beam sequence, so corpse rotting applies only in the late
    /// fight, to brain and neck alike.
    /// </summary>
    private static CorpseRotRows? ShownCorpseRows(MotherBrainEnemyState state)
    {
        return state.RainbowBeamSequence?.ThirdPhaseDeath.CorpseRotting.Shown;
    }

    /// <summary>
    /// Converts the world position to a camera-relative screen position, then publishes the frame
    /// from the MotherBrainHead sheet under the name looked up for the frame id.
    /// </summary>
    internal void DrawMotherBrainWorldFrame(
        SpriteFrameBuffer? sprites,
        SpriteSource source,
        MotherBrainWorldFrame frame,
        Position16<RoomPixels> camera,
        CorpseRotRows? corpseRows)
    {
        var screen = ScreenConversions.RelativeToCamera(frame.World, camera);
        _presentation.PublishSheetFrame(sprites, source,
            new EnemySheetDraw(EnemyDefinitionId.MotherBrainHead, EnemySheetDefinitions.FrameName(frame.Frame), screen)
            {
                Shading = frame.Shading,
                RotRows = corpseRows,
            });
    }

    /// <summary>
    /// An explicit brain shake reported by the picture takes priority. Otherwise the offset table
    /// is indexed by a step computed from the hurt-flash countdown while it runs, or else from the
    /// head's shake countdown.
    /// </summary>
    private static Offset16<RoomPixels> GetMotherBrainBrainShake(
        MotherBrainEnemyState state,
        RoomEnemyPlace head,
        bool brainShook)
    {
        if (brainShook) return state.BrainShake.Offset;
        var updatesLeft = head.HurtFlash.IsRunning ? head.HurtFlash.UpdatesLeft : head.Shake.UpdatesLeft;
        return MotherBrainShakeDefinitions.Offsets[MotherBrainCadenceDefinitions.BrainShakeStep.StepAt(updatesLeft)];
    }

    /// <summary>
    /// The angles and movements are copied into locals because properties cannot be passed by ref,
    /// then written back. Joints are placed from the body position even when neck movement is
    /// disabled, so the neck still follows the body.
    /// </summary>
    private static void StepMotherBrainNeck(MotherBrainEnemyState state, SamusState samus)
    {
        if (state.NeckMovementEnabled)
        {
            var lower = state.LowerNeckAngle;
            var upper = state.UpperNeckAngle;
            var lowerMovement = state.LowerNeckMovement;
            var upperMovement = state.UpperNeckMovement;
            MotherBrainNeckKinematics.StepAngles(
                ref lower,
                ref upper,
                ref lowerMovement,
                ref upperMovement,
                state.NeckTurnPerUpdate,
                state.Head.Position.Y.Whole,
                samus.Position.Y.Whole);
            state.LowerNeckAngle = lower;
            state.UpperNeckAngle = upper;
            state.LowerNeckMovement = lowerMovement;
            state.UpperNeckMovement = upperMovement;
        }
        MotherBrainNeckKinematics.PlaceJoints(state.Neck, state.Body.Position.Whole, state.LowerNeckAngle, state.UpperNeckAngle);
    }

    /// <summary>
    /// Advances the brain animation, passing whether time is frozen. For each cue, the handler is
    /// chosen by the rainbow-beam sequence: a sequence with a baby comes first, then any sequence,
    /// then none. A returned segment restarts the head animation at the start of the animation
    /// beginning with that segment; null lets it continue. BrainShake.Step runs only when a frame
    /// was produced.
    /// </summary>
    private MotherBrainBrainPicture? PlayMotherBrainBrain(MotherBrainEnemyState state, SamusState samus)
    {
        var brainFrame = state.Brain.AdvanceAtDraw(_frameContext.TimeIsFrozen, cue =>
        {
            var nextSegment = state.RainbowBeamSequence switch
            {
                { Baby: { } baby } lateFight => ApplyBabyAttackHeadCue(lateFight, baby, samus, cue),
                { } lateFight => ApplyLateFightHeadCue(lateFight, samus, cue),
                null => ApplyMotherBrainHeadCue(state, samus, cue),
            };
            return nextSegment is { } segment
                ? new AnimationContinuation<MotherBrainHeadSegment>(MotherBrainAnimations.HeadStartingWith(segment), AnimationPlace.StartOfAnimation)
                : null;
        });
        return brainFrame is { } frame
            ? new MotherBrainBrainPicture(frame, state.BrainShake.Step())
            : null;
    }

    /// <summary>
    /// Handles only the cue that aims onion rings at the baby metroid, using the baby's whole
    /// position and the encounter state; every other cue falls through to the late-fight handler.
    /// </summary>
    private MotherBrainHeadSegment? ApplyBabyAttackHeadCue(
        MotherBrainRainbowBeamAttackSequence lateFight,
        BabyMetroidCutsceneState baby,
        SamusState samus,
        MotherBrainHeadCue cue)
    {
        if (cue is not MotherBrainHeadCue.Signal { Kind: MotherBrainHeadCueKind.AimOnionRingsAtBabyMetroid })
        {
            return ApplyLateFightHeadCue(lateFight, samus, cue);
        }
        AimMotherBrainOnionRingsAt(lateFight.Encounter, baby.Position.Whole);
        return null;
    }

    /// <summary>
    /// Handles the three baby-attack counter and sound signals, each returning null. The attack cry
    /// is skipped when the counter is exactly 11. Other signals and every non-signal cue go to the
    /// general cases on the encounter state.
    /// </summary>
    private MotherBrainHeadSegment? ApplyLateFightHeadCue(MotherBrainRainbowBeamAttackSequence lateFight, SamusState samus, MotherBrainHeadCue cue)
    {
        if (cue is MotherBrainHeadCue.Signal signal)
        {
            switch (signal.Kind)
            {
                case MotherBrainHeadCueKind.CountBabyMetroidAttack:
                    lateFight.IncrementLiveBabyMetroidAttackCounter();
                    return null;
                case MotherBrainHeadCueKind.ResetBabyMetroidAttacks:
                    lateFight.ResetLiveBabyMetroidAttackCounter();
                    return null;
                case MotherBrainHeadCueKind.QueueBabyMetroidAttackSound:
                    if (lateFight.Revival.BabyMetroidAttackCounter != 11)
                    {
                        _audio.QueueEnemySound(MotherBrainSoundDefinitions.AttackCry, SoundRequestPriority.Normal);
                    }
                    return null;
            }
        }
        return ApplyMotherBrainHeadCue(lateFight.Encounter, samus, cue);
    }

    /// <summary>
    /// The cue cases are static, so the context carries this instance as Owner to reach its audio,
    /// spawning and signal table.
    /// </summary>
    private MotherBrainHeadSegment? ApplyMotherBrainHeadCue(MotherBrainEnemyState state, SamusState samus, MotherBrainHeadCue cue)
    {
        return cue.Match(ApplyMotherBrainHeadCueCases, new ApplyMotherBrainHeadCueContext(state, samus, this));
    }

    /// <summary>
    /// PlaySound and SpawnBomb always return null. Only Signal can return a segment, through the
    /// HeadSignals entry for its kind.
    /// </summary>
    [StateGraphCatalog]
    [StateGraphCatalog("ApplyMotherBrainHeadCueCases", typeof(object))]
    private static MotherBrainHeadCueCases<ApplyMotherBrainHeadCueContext, MotherBrainHeadSegment?> ApplyMotherBrainHeadCueCases { get; } = new(
        PlaySound: (playSound, context) =>
        {
            context.Owner._audio.QueueEnemySound(playSound.Effect, SoundRequestPriority.Normal);
            return null;
        },
        SpawnBomb: (bomb, context) =>
        {
            context.Owner.SpawnMotherBrainBomb(context.State, bomb.Afterburns);
            return null;
        },
        Signal: (signal, context) => context.Owner.HeadSignals[signal.Kind](context.State, context.Samus));

    /// <summary>
    /// An instance property rather than static, since several entries use _audio and _room. The
    /// four late-fight kinds throw here because, while a rainbow-beam sequence exists, the
    /// late-fight handlers intercept them before they reach this table. Each Maybe entry reads the
    /// room random once and returns its hold or drool segment only when the roll is taken, which
    /// restarts the head animation there.
    /// </summary>
    [StateGraphCatalog]
    private IdentityTable<MotherBrainHeadCueKind, Func<MotherBrainEnemyState, SamusState, MotherBrainHeadSegment?>> HeadSignals =>
        field ??= new(new Dictionary<MotherBrainHeadCueKind, Func<MotherBrainEnemyState, SamusState, MotherBrainHeadSegment?>>
    {
        [MotherBrainHeadCueKind.ShakeBrain] = (state, _) =>
        {
            state.BrainShake.ShakeFor(MotherBrainFightDefinitions.BrainShakeUpdates);
            return null;
        },
        [MotherBrainHeadCueKind.SpawnDrool] = (state, _) =>
        {
            SpawnMotherBrainDrool(state);
            return null;
        },
        [MotherBrainHeadCueKind.SpawnBigPurpleBreath] = (state, _) =>
        {
            SpawnMotherBrainPurpleBreathBig(state);
            return null;
        },
        [MotherBrainHeadCueKind.DisableNeckMovement] = (state, _) =>
        {
            state.NeckMovementEnabled = false;
            return null;
        },
        [MotherBrainHeadCueKind.EnableNeckMovement] = (state, _) =>
        {
            state.NeckMovementEnabled = true;
            return null;
        },
        [MotherBrainHeadCueKind.AimOnionRingsAtSamus] = (state, samus) =>
        {
            AimMotherBrainOnionRingsAt(state, samus.Position.Whole);
            return null;
        },
        [MotherBrainHeadCueKind.SpawnOnionRing] = (state, _) =>
        {
            SpawnMotherBrainOnionRing(state, state.OnionRingsTargetAngle);
            return null;
        },
        [MotherBrainHeadCueKind.SpawnLaser] = (state, _) =>
        {
            SpawnMotherBrainMouthLaser(state);
            return null;
        },
        [MotherBrainHeadCueKind.AimOnionRingsAtBabyMetroid] = static (_, _) =>
            throw LateFightCueBeforeItBegan(MotherBrainHeadCueKind.AimOnionRingsAtBabyMetroid),
        [MotherBrainHeadCueKind.CountBabyMetroidAttack] = static (_, _) =>
            throw LateFightCueBeforeItBegan(MotherBrainHeadCueKind.CountBabyMetroidAttack),
        [MotherBrainHeadCueKind.ResetBabyMetroidAttacks] = static (_, _) =>
            throw LateFightCueBeforeItBegan(MotherBrainHeadCueKind.ResetBabyMetroidAttacks),
        [MotherBrainHeadCueKind.QueueBabyMetroidAttackSound] = static (_, _) =>
            throw LateFightCueBeforeItBegan(MotherBrainHeadCueKind.QueueBabyMetroidAttackSound),
        [MotherBrainHeadCueKind.PrepareRainbowBeamCharge] = (state, _) =>
        {
            // Turning off small breath generation stops the draw path from rolling for new small
            // breaths during the charge.
            state.SmallPurpleBreathGenerationEnabled = false;
            _audio.QueueEnemySound(MotherBrainSoundDefinitions.RainbowBeamCharge, SoundRequestPriority.Normal);
            return null;
        },
        [MotherBrainHeadCueKind.SpawnRainbowBeamChargeParticle] = (state, _) =>
        {
            SpawnMotherBrainRainbowChargingProjectile(state);
            return null;
        },
        [MotherBrainHeadCueKind.MaybeHoldNeutralPhase2] = (_, _) =>
            MotherBrainRandomDefinitions.NeutralPhase2Holds.IsTakenBy(_room.Random.Read())
            ? MotherBrainHeadSegment.NeutralPhase2Hold
            : null,
        [MotherBrainHeadCueKind.MaybeHoldNeutralPhase3] = (_, _) =>
            MotherBrainRandomDefinitions.NeutralPhase3Holds.IsTakenBy(_room.Random.Read())
            ? MotherBrainHeadSegment.NeutralPhase3Hold
            : null,
        [MotherBrainHeadCueKind.MaybeDroolAgain] = (_, _) =>
            MotherBrainRandomDefinitions.DroolBursts.IsTakenBy(_room.Random.Read())
            ? MotherBrainHeadSegment.DyingDroolBurst
            : null,
    });

    private static InvalidOperationException LateFightCueBeforeItBegan(MotherBrainHeadCueKind kind)
    {
        return new InvalidOperationException($"Mother Brain's brain raised {kind}, a cue of her late fight, before it began.");
    }

    /// <summary>
    /// Neck movement is frozen before the laser spawns. The laser starts at head plus BeamOffset,
    /// facing right and owned by the body occupant, and its sound is queued only if the spawn
    /// returned a laser.
    /// </summary>
    private void SpawnMotherBrainMouthLaser(MotherBrainEnemyState state)
    {
        var head = state.Head;
        state.NeckMovementEnabled = false;
        var laser = _roomActors.SpawnPirateLaser(
            state.BodyOccupant,
            head.Position.Whole + MotherBrainFightDefinitions.BeamOffset,
            HorizontalDirection.Right);
        if (laser is not null)
        {
            _audio.QueueEnemySound(EnemySoundEffectDefinitions.PirateMotherBrainLaserSound, SoundRequestPriority.Normal);
        }
    }

    /// <summary>
    /// Measures the aim from the mouth (head plus MouthOffset) and turns it a quarter turn. An
    /// angle in [LowestAim, HighestAim) is kept, one in [HighestAim, ClampSplit) becomes
    /// HighestAim, and anything else becomes LowestAim, so the stored angle always lies between the
    /// two limits.
    /// </summary>
    private static void AimMotherBrainOnionRingsAt(MotherBrainEnemyState state, Position16<RoomPixels> target)
    {
        var gun = state.Head.Position.Whole + MotherBrainFightDefinitions.MouthOffset;
        var angle = EnemyMath.CalculateAimAngle(target - gun).TurnedBy(TrigonometryAngle.QuarterTurn);
        state.OnionRingsTargetAngle = angle >= MotherBrainOnionRingDefinitions.LowestAim && angle < MotherBrainOnionRingDefinitions.HighestAim
            ? angle
            : angle >= MotherBrainOnionRingDefinitions.HighestAim && angle < MotherBrainOnionRingDefinitions.ClampSplit
                ? MotherBrainOnionRingDefinitions.HighestAim
                : MotherBrainOnionRingDefinitions.LowestAim;
    }

    /// <summary>
    /// If allocation yields null, nothing is positioned, started or recorded. Otherwise the bomb
    /// starts at head plus BombOffset with fractions cleared, gets the fixed launch velocity, and
    /// its state is both started in the bomb set and recorded on the encounter.
    /// </summary>
    private void SpawnMotherBrainBomb(MotherBrainEnemyState state, int afterburnCount)
    {
        var bomb = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.MotherBrainBomb,
            _projectileAttacks.Projectile,
            SpriteGraphics.SharedIn(state.Colours.OwnShading),
            new MotherBrainEffectAnimation(_projectileAttacks.Projectile, MotherBrainEffectSegment.Bomb));
        if (bomb is null) return;
        var head = state.Head;
        bomb.Position = bomb.Position.WithWhole(head.Position.Whole + MotherBrainFightDefinitions.BombOffset);
        bomb.Position = bomb.Position.WithoutFractions();
        bomb.Velocity = new PixelVelocity<RoomPixels>(MotherBrainBombBounceDefinitions.LaunchSpeedX, MotherBrainBombBounceDefinitions.LaunchSpeedY);
        var bombState = new MotherBrainBombState(state, MotherBrainBombBounceDefinitions.BounceSpeed, afterburnCount);
        _projectileAttacks.Projectile.Bombs.Start(bomb, bombState);
        state.RecordBombSpawned(bombState);
    }

    /// <summary>
    /// X speed uses the sine of the angle and Y speed the sine of the angle turned a quarter turn,
    /// so the two components split Speed by direction. The ring is pinned to the mouth after its
    /// velocity is set.
    /// </summary>
    internal void SpawnMotherBrainOnionRing(MotherBrainEnemyState state, TrigonometryAngle angle)
    {
        var ring = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.MotherBrainOnionRing,
            _projectileAttacks.OnionRing,
            SpriteGraphics.SharedIn(state.Colours.OwnShading),
            new MotherBrainEffectAnimation(_projectileAttacks.OnionRing, MotherBrainEffectSegment.OnionRing));
        if (ring is null) return;
        _projectileAttacks.OnionRing.OnionRings.Start(ring, new MotherBrainOnionRingState(state, 9));
        ring.Velocity = ring.Velocity.WithX(EnemyMath.SineSpeed(MotherBrainOnionRingDefinitions.Speed, angle));
        ring.Velocity = ring.Velocity.WithY(EnemyMath.SineSpeed(MotherBrainOnionRingDefinitions.Speed, angle.TurnedBy(TrigonometryAngle.QuarterTurn)));
        MotherBrainProjectiles.PinMotherBrainOnionRingToMouth(ring, state);
    }

    /// <summary>
    /// The mouth point advances to the next in its cycle before allocation, so a failed allocation
    /// still uses up a point. A neck turn rate below the DyingDrool threshold gives normal drool;
    /// otherwise it spawns dying drool.
    /// </summary>
    internal void SpawnMotherBrainDrool(MotherBrainEnemyState state)
    {
        if (!state.DroolGenerationEnabled) return;
        var point = state.NextDroolMouthPoint.Entry;
        state.NextDroolMouthPoint = state.NextDroolMouthPoint.NextInCycle;
        var kind = state.NeckTurnPerUpdate < MotherBrainNeckTurnDefinitions.DyingDrool
            ? RoomEnemyProjectileKind.MotherBrainDrool
            : RoomEnemyProjectileKind.MotherBrainDyingDrool;
        var drool = _projectiles.AllocateEnemyProjectile(
            kind,
            _projectileAttacks.Projectile,
            SpriteGraphics.SharedStandard,
            new MotherBrainEffectAnimation(_projectileAttacks.Projectile, MotherBrainEffectSegment.Drool));
        if (drool is null) return;
        _projectileAttacks.Projectile.Drools.Start(drool, new MotherBrainDroolState(state, point));
        _projectileAttacks.Projectile.HoldMotherBrainDroolAtMouth(drool);
    }

    private void SpawnMotherBrainPurpleBreathBig(MotherBrainEnemyState state)
    {
        SpawnMotherBrainPurpleBreath(state, RoomEnemyProjectileKind.MotherBrainPurpleBreathBig, MotherBrainEffectSegment.PurpleBreathBig);
    }

    /// <summary>
    /// SmallPurpleBreathActive is set only on a successful spawn; while it stays set, the draw path
    /// spawns no further small breath.
    /// </summary>
    private void SpawnMotherBrainPurpleBreathSmall(MotherBrainEnemyState state)
    {
        if (SpawnMotherBrainPurpleBreath(state, RoomEnemyProjectileKind.MotherBrainPurpleBreathSmall, MotherBrainEffectSegment.PurpleBreathSmall))
        {
            state.SmallPurpleBreathActive = true;
        }
    }

    /// <summary>
    /// Returns whether a projectile was allocated; the breath is registered, then placed at head
    /// plus BreathOffset.
    /// </summary>
    private bool SpawnMotherBrainPurpleBreath(MotherBrainEnemyState state, RoomEnemyProjectileKind kind, MotherBrainEffectSegment animation)
    {
        var purpleBreath = _projectiles.AllocateEnemyProjectile(
            kind,
            _projectileAttacks.Projectile,
            SpriteGraphics.SharedStandard,
            new MotherBrainEffectAnimation(_projectileAttacks.Projectile, animation));
        if (purpleBreath is null) return false;
        _projectileAttacks.Projectile.MotherBrains.Start(purpleBreath, new MotherBrainProjectileState(state));
        var head = state.Head;
        purpleBreath.Position = purpleBreath.Position.WithWhole(head.Position.Whole + MotherBrainFightDefinitions.BreathOffset);
        return true;
    }

    /// <summary>
    /// The charge particle is registered, stopped with zero velocity, has its fractions cleared,
    /// and is then pinned by the projectile attacks.
    /// </summary>
    internal void SpawnMotherBrainRainbowChargingProjectile(MotherBrainEnemyState state)
    {
        var charging = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.MotherBrainRainbowBeamCharging,
            _projectileAttacks.Projectile,
            SpriteGraphics.SharedStandard,
            new MotherBrainEffectAnimation(_projectileAttacks.Projectile, MotherBrainEffectSegment.RainbowBeamCharging));
        if (charging is null) return;
        _projectileAttacks.Projectile.MotherBrains.Start(charging, new MotherBrainProjectileState(state));
        charging.Velocity = PixelVelocity<RoomPixels>.Zero;
        charging.Position = charging.Position.WithoutFractions();
        _projectileAttacks.Projectile.PinMotherBrainRainbowCharge(charging);
    }

    private readonly partial record struct MotherBrainBrainPicture(EnemyFrameId Frame, bool Shook) : IStateGraphNode;

    private readonly partial record struct ApplyMotherBrainHeadCueContext(MotherBrainEnemyState State, SamusState Samus, MotherBrainHead Owner) : IStateGraphNode;
}
