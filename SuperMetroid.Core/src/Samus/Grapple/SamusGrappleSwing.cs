/*
 * Simulates Samus hanging from the grapple beam as a pendulum. Input sets a rope-length change and
 * a sideways push, and gravity is chosen by which quarter of the circle the angle is in; these
 * feed the angular velocity. The angle then advances one trigonometry step at a time while probing
 * terrain, and Samus, her swing artwork and the rope start are placed at the rope end. On release,
 * the angular velocity becomes vertical and horizontal speed. All state lives in
 * SamusGrappleState, and CalculateCollisionPoint rewrites grapple.Anchor on every call.
 * ApplyRopeAndDirectionInput and CalculateGravity fill the acceleration fields that
 * IntegrateAngularVelocity reads, so they must run before it.
 */
namespace SuperMetroid.Core.Samus.Grapple
{
    using System;
    using System.Collections.Generic;
    using SuperMetroid.Core.Compatibility;
    using SuperMetroid.Core.Input;
    using SuperMetroid.Core.Rooms.LevelData;
    using SuperMetroid.Core.Samus.Artwork;
    using SuperMetroid.Core.Samus.Drawing;
    using SuperMetroid.Core.Samus.Movement;
    using SuperMetroid.Core.Samus.Poses;
    using SuperMetroid.Core.Spatial;

    public static partial class SamusGrappleSwing
    {
        /// <summary>
        /// Backing field for the per-collision-type handler table; the property below builds it on
        /// first use and reuses it afterwards.
        /// </summary>
        private static IdentityTable<RoomCollisionType, Func<SamusState, RoomCollisionBlock, bool>> isSwingCollisionForRoomCollisionType;

        /// <summary>
        /// Places Samus at the end of the rope for the current angle and length. The rope end is
        /// computed through CalculateCollisionPoint, so this call also re-snaps grapple.Anchor
        /// within its block.
        /// </summary>
        internal static void PositionSamusFromPendulum(SamusState samus, SamusGrappleState grapple)
        {
            // The camera gets an extra shift only when the angular speed magnitude reaches
            // FastSwingAngularSpeed; slower swings make the camera follow Samus alone.
            grapple.FollowSwing(grapple.AngularVelocity.Magnitude >= GrappleSlowScrollDefinitions.FastSwingAngularSpeed ? GrappleCameraScroll.AddsExtraShift : GrappleCameraScroll.FollowsSamusOnly);

            var endpoint = CalculateCollisionPoint(grapple, grapple.Angle.ToTrigonometryAngle(), grapple.RopeLength);
            grapple.RopeStart = endpoint.Pixel;
            grapple.FlareOrigin = endpoint.Pixel;
            // The artwork direction comes from MirroredAngle, not Angle. The two are set equal
            // whenever the angle advances or stops against terrain.
            var facing = GrappleSwingDirection.Nearest(grapple.MirroredAngle.ToTrigonometryAngle());
            var artwork = grapple.Artwork.GrappleSwingFrames.Resolve(facing);
            var bodyPlacement = GrappleBodyPlacements.Offset(facing, SamusPoseMetadata.ReadFacingDirection(samus.Pose));

            SamusPresentation.ShowGrappleSwingPicture(samus, artwork);
            // Samus stands at the rope end plus a body offset that depends on both the swing
            // direction and the facing read from her pose.
            samus.Position = samus.Position.WithWhole(new Position16<RoomPixels>(endpoint.Pixel.X + bodyPlacement.X, endpoint.Pixel.Y + bodyPlacement.Y));
        }

        /// <summary>
        /// Turns the swing into free-flight speed when the grapple is let go. Both components are
        /// scaled from twice the angular velocity, so a faster swing launches her proportionally
        /// faster.
        /// </summary>
        internal static void PropelSamusFromSwing(SamusState samus, SamusGrappleState grapple)
        {
            var angular = grapple.AngularVelocity.Magnitude;
            var doubled = grapple.AngularVelocity + grapple.AngularVelocity;
            // ReadSignedSine subtracts a quarter turn, so adding one here makes this the sine of
            // the swing angle itself.
            var sine = ReadSignedSine(grapple.Angle + RotationAngle.QuarterTurn);

            // The vertical direction is Increasing when the angular velocity and that sine share a
            // sign, and Decreasing otherwise.
            samus.Kinematics.VerticalVelocity = SamusVerticalVelocity.FromDisplacement(sine.VelocityOf(doubled), grapple.AngularVelocity.IsNegative == sine.IsNegative ? VerticalDirection.Increasing : VerticalDirection.Decreasing);

            samus.HorizontalSpeed.AccelerationMode = SamusAccelerationMode.Decelerating;
            // The turn-back shrinks as the swing speeds up. At zero whole steps of angular speed
            // it equals ReleaseLeadSteps, and each whole step removes
            // ReleaseLeadStepsPerSwingStep.
            var turnBackSteps = GrappleBeamDefinitions.Physics.ReleaseLeadSteps - (GrappleBeamDefinitions.Physics.ReleaseLeadStepsPerSwingStep * angular.WholeSteps);
            // The angle is turned by the negated count before its sine is taken. The resulting
            // magnitude, not its sign, becomes the base horizontal speed, and the speed is set to
            // decelerate.
            var cosine = UnitComponent.SineOf(grapple.Angle.TurnedBySteps(-turnBackSteps).ToTrigonometryAngle());
            samus.HorizontalSpeed.BaseSpeed = cosine.VelocityOf(doubled).Magnitude();
        }

        /// <summary>
        /// Sine of the angle shifted back by a quarter turn, keeping its sign, so callers can tell
        /// which side of the pivot the rope is on.
        /// </summary>
        internal static UnitComponent ReadSignedSine(RotationAngle angle)
        {
            return UnitComponent.SineOf((angle - RotationAngle.QuarterTurn).ToTrigonometryAngle());
        }

        /// <summary>
        /// Up takes precedence over Down and only reacts on a new press. Up asks for a shortening
        /// of 2 unless the length is already 0. Down asks for a lengthening of 2, or clamps the
        /// length to 64 once it is at least 64. The delta stays set until ApplyRopeLengthDelta
        /// clears it at a limit.
        /// </summary>
        internal static void ApplyRopeAndDirectionInput(SamusGrappleState grapple, GameplayAction controllerInput, GameplayAction newlyPressedInput)
        {
            if ((newlyPressedInput & GameplayAction.Up) != 0)
            {
                if (grapple.RopeLength != 0)
                {
                    grapple.RopeLengthDelta = -2;
                }
            }
            else if ((newlyPressedInput & GameplayAction.Down) != 0)
            {
                if (grapple.RopeLength >= 64)
                {
                    grapple.RopeLength = 64;
                }
                else
                {
                    grapple.RopeLengthDelta = 2;
                }
            }

            // Outside the range from a quarter turn up to three quarters, sideways input does
            // nothing and any earlier push is cleared.
            if (grapple.Angle < RotationAngle.QuarterTurn || grapple.Angle >= RotationAngle.ThreeQuarterTurn)
            {
                grapple.DirectionInputAcceleration = AngularSpeed.Zero;
                return;
            }

            if ((controllerInput & GameplayAction.Left) != 0)
            {
                var hangsStraightDown = HangsStraightDown(grapple);
                // When hanging straight down and not moving, a direction press first gives a fixed
                // kick so the swing can start. Left kicks in the positive direction and Right in
                // the negative.
                if (hangsStraightDown && grapple.AngularVelocity == AngularSpeed.Zero)
                {
                    grapple.AngularVelocity = GrappleBeamDefinitions.Physics.MotionlessPumpKick;
                }
                grapple.DirectionInputAcceleration = DirectionInputPush(grapple);
            }
            else if ((controllerInput & GameplayAction.Right) != 0)
            {
                var hangsStraightDown = HangsStraightDown(grapple);
                if (hangsStraightDown && grapple.AngularVelocity == AngularSpeed.Zero)
                {
                    grapple.AngularVelocity = -GrappleBeamDefinitions.Physics.MotionlessPumpKick;
                }
                grapple.DirectionInputAcceleration = -DirectionInputPush(grapple);
            }
            else
            {
                grapple.DirectionInputAcceleration = AngularSpeed.Zero;
            }
        }

        /// <summary>
        /// The push is halved while the grapple is submerged.
        /// </summary>
        private static AngularSpeed DirectionInputPush(SamusGrappleState grapple)
        {
            if (!grapple.Submerged)
            {
                return GrappleBeamDefinitions.Physics.DirectionInputMagnitude;
            }
            return GrappleBeamDefinitions.Physics.DirectionInputMagnitude.DividedBy(2);
        }

        /// <summary>
        /// Moves the rope length toward length plus delta, one pixel at a time, stopping before any
        /// length whose sample point hits terrain. Shortening never goes below 8 and lengthening
        /// never above 63; reaching either limit clears the delta. After a blocked step the delta
        /// stays set, so the next call tries again. The sample distance adds 8 when shortening and
        /// 56 when lengthening.
        /// </summary>
        internal static void ApplyRopeLengthDelta(RoomLevelData level, SamusState samus, SamusGrappleState grapple)
        {
            if (grapple.RopeLengthDelta == 0)
            {
                return;
            }

            var target = grapple.RopeLength + grapple.RopeLengthDelta;
            int step;
            int start;
            if (grapple.RopeLengthDelta < 0)
            {
                step = -1;
                start = 8;
                if (target < 8)
                {
                    target = 8;
                    grapple.RopeLengthDelta = 0;
                }
            }
            else
            {
                step = 1;
                start = 56;
                if (target >= 63)
                {
                    target = 63;
                    grapple.RopeLengthDelta = 0;
                }
            }

            // Example: length 40 with delta 2 gives target 42. Samples are taken at 97 for length
            // 41 and at 98 for length 42. If the first sample hits terrain, the length stays 40.
            for (var length = grapple.RopeLength; length != target; length += step)
            {
                var candidateLength = length + step;
                var sampleLength = candidateLength + start;
                var candidatePoint = CalculateCollisionPoint(grapple, grapple.Angle.ToTrigonometryAngle(), sampleLength);
                if (IsSwingCollision(level, samus, candidatePoint.Block))
                {
                    grapple.RopeLength = length;
                    return;
                }
            }

            grapple.RopeLength = target;
        }

        /// <summary>
        /// Compares only the whole step, so any fractional position within the half-turn step
        /// counts as straight down.
        /// </summary>
        private static bool HangsStraightDown(SamusGrappleState grapple)
        {
            return grapple.Angle.WholeStep == RotationAngle.HalfTurn;
        }

        /// <summary>
        /// Picks gravity and a velocity correction from the angle's quarter of the circle. From a
        /// quarter to a half turn both are full and positive; from a half to three quarters both
        /// are full and negative. Below a quarter turn, or from three quarters up, they are quarter
        /// strength with the matching sign. Submersion halves gravity but not the correction.
        /// </summary>
        internal static void CalculateGravity(SamusGrappleState grapple)
        {
            var angle = grapple.Angle;
            var gravityMagnitude = grapple.Submerged ? GrappleBeamDefinitions.Physics.GravityMagnitude.DividedBy(2) : GrappleBeamDefinitions.Physics.GravityMagnitude;
            var velocityCorrectionMagnitude = GrappleBeamDefinitions.Physics.VelocityCorrectionMagnitude;

            if (angle >= RotationAngle.ThreeQuarterTurn)
            {
                grapple.VelocityCorrection = -velocityCorrectionMagnitude.DividedBy(4);
                grapple.GravityAcceleration = -gravityMagnitude.DividedBy(4);
            }
            else if (angle >= RotationAngle.HalfTurn)
            {
                // Straight down, both accelerations are zero. A swing slower than
                // RestingAngularVelocity is stopped outright, which is what lets the motionless
                // kick in ApplyRopeAndDirectionInput apply.
                if (HangsStraightDown(grapple))
                {
                    grapple.GravityAcceleration = AngularSpeed.Zero;
                    grapple.VelocityCorrection = AngularSpeed.Zero;
                    if (grapple.AngularVelocity.Magnitude < GrappleBeamDefinitions.Physics.RestingAngularVelocity)
                    {
                        grapple.AngularVelocity = AngularSpeed.Zero;
                    }
                }
                else
                {
                    grapple.VelocityCorrection = -velocityCorrectionMagnitude;
                    grapple.GravityAcceleration = -gravityMagnitude;
                }
            }
            else if (angle >= RotationAngle.QuarterTurn)
            {
                grapple.VelocityCorrection = velocityCorrectionMagnitude;
                grapple.GravityAcceleration = gravityMagnitude;
            }
            else
            {
                grapple.VelocityCorrection = velocityCorrectionMagnitude.DividedBy(4);
                grapple.GravityAcceleration = gravityMagnitude.DividedBy(4);
            }
        }

        /// <summary>
        /// Sums the velocity, input push and gravity, then clamps the result to
        /// MaximumAngularVelocity.
        /// </summary>
        internal static void IntegrateAngularVelocity(SamusGrappleState grapple)
        {
            var angular = grapple.AngularVelocity + grapple.DirectionInputAcceleration + grapple.GravityAcceleration;
            // The correction is added only when the new velocity is negative below a half turn, or
            // non-negative at a half turn or more.
            if (angular.IsNegative != grapple.Angle >= RotationAngle.HalfTurn)
            {
                angular += grapple.VelocityCorrection;
            }
            grapple.AngularVelocity = angular.LimitedTo(GrappleBeamDefinitions.Physics.MaximumAngularVelocity);
        }

        /// <summary>
        /// A jump only adds an impulse while the collision bounce timer runs. The impulse takes the
        /// sign of the current angular velocity, so a zero velocity gives a zero impulse.
        /// </summary>
        internal static void ApplyJumpImpulse(SamusGrappleState grapple, GameplayAction newlyPressedInput)
        {
            if (grapple.CollisionBounceTimer.IsRunning && (newlyPressedInput & GameplayAction.Jump) != 0)
            {
                var jumpImpulseMagnitude = grapple.Submerged ? GrappleBeamDefinitions.Physics.JumpImpulseMagnitude.DividedBy(2) : GrappleBeamDefinitions.Physics.JumpImpulseMagnitude;
                grapple.JumpImpulse = AngularSpeed.FromFractionsOfStep(Math.Sign(grapple.AngularVelocity.FractionsOfStep) * jumpImpulseMagnitude.FractionsOfStep);
            }
        }

        /// <summary>
        /// Advances the angle by velocity plus jump impulse, scaled by 5/8 when submerged. The
        /// angle moves one trigonometry step at a time toward the target, probing the body at each
        /// step.
        /// </summary>
        internal static void AdvanceAngleWithTerrainCollision(RoomLevelData level, SamusState samus, SamusGrappleState grapple)
        {
            var totalVelocity = grapple.AngularVelocity + grapple.JumpImpulse;
            var candidateVelocity = grapple.Submerged ? totalVelocity.ScaledBy(5, 8) : totalVelocity;
            if (candidateVelocity == AngularSpeed.Zero)
            {
                return;
            }

            var candidateAngle = grapple.Angle.TurnedBy(candidateVelocity);
            var destination = candidateAngle.ToTrigonometryAngle();
            var current = grapple.Angle.ToTrigonometryAngle();
            // The step direction comes from the unscaled total. If the scaled angle lands on the
            // current trigonometry step, the loop is skipped and the angle still updates below.
            var direction = Math.Sign(totalVelocity.FractionsOfStep);

            while (current != destination)
            {
                var candidate = current.TurnedBySteps(direction);
                var result = ProbeSwingingBody(level, samus, grapple, candidate);
                if (result.Collided)
                {
                    // On a hit, the angle is pulled back to the middle of the last clear step.
                    grapple.Angle = RotationAngle.MiddleOfStep(current);
                    grapple.MirroredAngle = grapple.Angle;
                    // With the rope at its shortest length of 8, a hit from probe 0 or 1 (close to
                    // the hand) ends the swing at rest instead of bouncing.
                    if (grapple.RopeLength == 8 && result.StruckPointFromHand is int d && d < 2)
                    {
                        grapple.RestCloseToHand();
                        grapple.AngularVelocity = AngularSpeed.Zero;
                        grapple.JumpImpulse = AngularSpeed.Zero;
                        return;
                    }

                    // Otherwise the bounce timer starts, which opens the jump window in
                    // ApplyJumpImpulse, and the velocity and impulse reverse at half speed. The
                    // break leaves current short of the destination, so the block below is
                    // skipped.
                    grapple.CollisionBounceTimer = UpdateCountdown.For(GrappleBeamDefinitions.Physics.CollisionBounceFrames);
                    grapple.AngularVelocity = ReversedAtHalfSpeed(grapple.AngularVelocity);
                    grapple.JumpImpulse = ReversedAtHalfSpeed(grapple.JumpImpulse);
                    break;
                }
                current = candidate;
            }

            // Only an unobstructed move commits the full target angle, steps the bounce timer and
            // decays the jump impulse.
            if (current == destination)
            {
                grapple.Angle = candidateAngle;
                grapple.MirroredAngle = candidateAngle;
                grapple.SwingFreely();
                grapple.CollisionBounceTimer.Step();
                grapple.JumpImpulse = grapple.JumpImpulse.SlowedTowardRest(GrappleBeamDefinitions.Physics.JumpImpulseDecay);
            }
        }

        /// <summary>
        /// Samples six points beyond the hand, at RopeLength plus 8, 16, up to 48. It reports the
        /// index of the first hit, so 0 means closest to the hand.
        /// </summary>
        private static GrappleSwingCollisionResult ProbeSwingingBody(RoomLevelData level, SamusState samus, SamusGrappleState grapple, TrigonometryAngle candidateAngle)
        {
            for (var step = 0; step < 6; step++)
            {
                var candidateLength = grapple.RopeLength + (step + 1) * 8;
                var candidatePoint = CalculateCollisionPoint(grapple, candidateAngle, candidateLength);
                if (IsSwingCollision(level, samus, candidatePoint.Block))
                {
                    return GrappleSwingCollisionResult.Struck(step);
                }
            }
            return GrappleSwingCollisionResult.Clear;
        }

        /// <summary>
        /// Finds the pixel and wrapped block coordinate at a distance along the rope. As a side
        /// effect, each call resets grapple.Anchor to its block's start plus a bias chosen per axis
        /// by the sign of the rope component.
        /// </summary>
        internal static GrappleCollisionPoint CalculateCollisionPoint(SamusGrappleState grapple, TrigonometryAngle angle, int distance)
        {
            var ropeX = UnitComponent.SineOf(angle);
            var ropeY = UnitComponent.SineOf(angle - TrigonometryAngle.QuarterTurn);
            grapple.Anchor = new Position16<RoomPixels>(BiasedWithinBlock(grapple.Anchor.X, ropeX), BiasedWithinBlock(grapple.Anchor.Y, ropeY));
            var hand = grapple.Anchor + new Offset16<RoomPixels>(ropeX.ReachOf(distance), ropeY.ReachOf(distance));
            // Each block coordinate is wrapped by BlockScanCycle.Within before the terrain lookup.
            var block = new Position16<RoomBlocks>(
                BlockScanCycle.Within(RoomGridConversions.PixelToBlock(hand.X)),
                BlockScanCycle.Within(RoomGridConversions.PixelToBlock(hand.Y)));
            return new GrappleCollisionPoint(hand, block);
        }

        /// <summary>
        /// Drops the anchor's position within its block and adds the negative-side or positive-side
        /// bias, so repeated calls give the same anchor.
        /// </summary>
        private static int BiasedWithinBlock(int anchor, UnitComponent ropeComponent)
        {
            return RoomGridConversions.BlockStart(anchor) + (ropeComponent.IsNegative ? GrappleBeamDefinitions.Swing.AnchorBiasTowardNegative : GrappleBeamDefinitions.Swing.AnchorBiasTowardPositive);
        }

        /// <summary>
        /// Every air type lets the rope through, and every block and slope type stops it. Spike air
        /// deals plain-block spike damage without stopping the swing, while a spike block deals
        /// solid-block damage and stops it. Both extension types go to a handler that throws.
        /// </summary>
        private static IdentityTable<RoomCollisionType, Func<SamusState, RoomCollisionBlock, bool>> IsSwingCollisionForRoomCollisionType => isSwingCollisionForRoomCollisionType ??= new IdentityTable<RoomCollisionType, Func<SamusState, RoomCollisionBlock, bool>>(new Dictionary<RoomCollisionType, Func<SamusState, RoomCollisionBlock, bool>>
        {
            [RoomCollisionType.Air] = (samus, block) =>
            {
                return false;
            },
            [RoomCollisionType.SpecialAir] = (samus, block) =>
            {
                return false;
            },
            [RoomCollisionType.ShootableAir] = (samus, block) =>
            {
                return false;
            },
            [RoomCollisionType.UnrevealedAir] = (samus, block) =>
            {
                return false;
            },
            [RoomCollisionType.BombableAir] = (samus, block) =>
            {
                return false;
            },
            [RoomCollisionType.SpikeAir] = (samus, block) =>
            {
                ApplySwingSpikeDamage(samus, block.Behavior.Spike, SwingSpikeBlock.Plain);
                return false;
            },
            [RoomCollisionType.Slope] = (samus, block) =>
            {
                return true;
            },
            [RoomCollisionType.SolidBlock] = (samus, block) =>
            {
                return true;
            },
            [RoomCollisionType.DoorBlock] = (samus, block) =>
            {
                return true;
            },
            [RoomCollisionType.SpecialBlock] = (samus, block) =>
            {
                return true;
            },
            [RoomCollisionType.ShootableBlock] = (samus, block) =>
            {
                return true;
            },
            [RoomCollisionType.GrappleBlock] = (samus, block) =>
            {
                return true;
            },
            [RoomCollisionType.BombableBlock] = (samus, block) =>
            {
                return true;
            },
            [RoomCollisionType.SpikeBlock] = (samus, block) =>
            {
                ApplySwingSpikeDamage(samus, block.Behavior.Spike, SwingSpikeBlock.Solid);
                return true;
            },
            [RoomCollisionType.HorizontalExtension] = (samus, block) =>
            {
                return IsSwingCollisionForRoomCollisionTypeHorizontalExtension(samus, block);
            },
            [RoomCollisionType.VerticalExtension] = (samus, block) =>
            {
                return IsSwingCollisionForRoomCollisionTypeHorizontalExtension(samus, block);
            }
        });

        private static bool IsSwingCollisionForRoomCollisionTypeHorizontalExtension(SamusState samus, RoomCollisionBlock block)
        {
            // Throws because extension blocks are meant to be resolved to the block they stand for
            // before this table is used.
            throw new InvalidOperationException("Continuing block " + block.Position + " reached the grapple's swing in place of the block it stands for.");
        }

        /// <summary>
        /// A lookup with no block position, at the edge of the level, counts as solid. When the
        /// level gives no stood-for block, the swing passes through. Otherwise the stood-for
        /// block's collision type chooses the handler.
        /// </summary>
        private static bool IsSwingCollision(RoomLevelData level, SamusState samus, Position16<RoomBlocks> blockPosition)
        {
            var block = level.GetCollisionBlockOrEdgeSolid(blockPosition);
            if (block.Position is null)
            {
                return true;
            }
            if (level.GrappleBlockStoodFor(block) is not StoodForBlock stoodFor)
            {
                return false;
            }
            block = stoodFor.Block;
            return IsSwingCollisionForRoomCollisionType[block.CollisionType](samus, block);
        }

        /// <summary>
        /// Checks the terrain at the anchor through SamusGrappleMovement.ReactAtEndpoint and
        /// reports whether it still collides.
        /// </summary>
        internal static bool IsStillConnectedToSupportedBlock(RoomTerrain terrain, SamusState samus, SamusGrappleState grapple)
        {
            return SamusGrappleMovement.ReactAtEndpoint(terrain, samus, grapple.Anchor).Collides();
        }

        /// <summary>
        /// Does nothing while Samus is invincible, when the block has no spike reaction, or when
        /// the damage table for solid or plain blocks has no entry for it.
        /// </summary>
        private static void ApplySwingSpikeDamage(SamusState samus, SpikeReaction? reaction, SwingSpikeBlock block)
        {
            if (!samus.InvincibilityTimer.IsZero)
            {
                return;
            }

            var damage = block == SwingSpikeBlock.Solid ? SamusGrappleSpikeDefinitions.SolidBlockSwingDamage : SamusGrappleSpikeDefinitions.PlainBlockSwingDamage;
            if (reaction is not SpikeReaction reactionValue || !damage.TryGetValue(reactionValue, out var energy))
            {
                return;
            }

            // A hit adds its energy to periodic damage, then starts a 60-count invincibility
            // countdown and a 10-count knockback hold.
            samus.PeriodicDamage.Accumulate(EnergyAmount.FromEnergy(energy));
            samus.InvincibilityTimer = WrappingCountdown.Start(60);
            samus.KnockbackHold = UpdateCountdown.For(10);
        }

        /// <summary>
        /// Halves through HalvedRoundingDown, then negates the result.
        /// </summary>
        internal static AngularSpeed ReversedAtHalfSpeed(AngularSpeed velocity)
        {
            return -velocity.HalvedRoundingDown();
        }

        /// <summary>
        /// Stops early when Begin returns false. Otherwise it records this class's name, the
        /// RoomCollisionType enum and the handler-table type with the registry.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(SamusGrappleSwing)))
            {
                return;
            }
            __registry.Name(typeof(SamusGrappleSwing), new StateGraphName("SuperMetroid.Core.Samus.Grapple.SamusGrappleSwing"));
            __registry.Enum<RoomCollisionType>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomCollisionType"), false);
            IdentityTable<RoomCollisionType, Func<SamusState, RoomCollisionBlock, bool>>.__StateRegister(__registry);
        }
    }
}
