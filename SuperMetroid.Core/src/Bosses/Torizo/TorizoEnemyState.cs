/*
 * Holds the mutable per-fight state of one Torizo boss: its phase, posture, damage, animation
 * playback, motion and frame counters. The variant is fixed at construction, and other properties
 * derive from it and from the breakage level, such as which walker definition applies. Velocity
 * and the resting-fall flag are kept in step by the Velocity setter. Laid eggs are tracked so the
 * boss can ask whether any are still active.
 */
#nullable enable
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Torizo
{
    public sealed partial class TorizoEnemyState
    {
        private PixelVelocity<RoomPixels> _velocity;

        internal TorizoColours Colours { get; } = new TorizoColours();

        internal List<EnemyProjectile> LaidEggs { get; } = new List<EnemyProjectile>();

        public TorizoPhase Phase { get; internal set; } = TorizoPhase.Falling;

        internal TorizoEnemyState(TorizoVariant variant)
        {
            Variant = Ensure.NotNull(variant, nameof(variant));
        }

        internal TorizoPosture Posture { get; set; }

        internal bool CaughtSuperMissile { get; set; }

        internal bool Stunned { get; set; }

        internal bool FaceBlownUp => Breakage == TorizoBreakage.GutAndFaceBlownUp;

        /// <summary>
        /// Once breakage reaches GutAndFaceBlownUp, the faceless walker definition replaces the
        /// variant's own walker.
        /// </summary>
        internal TorizoWalker Walker => FaceBlownUp ? TorizoWalkerDefinitions.FacelessBombTorizo : Variant.Walker;

        /// <summary>
        /// Any breakage value other than the enum default counts as the gut being blown up.
        /// </summary>
        internal bool GutBlownUp => Breakage != default;

        internal TorizoBreakage Breakage { get; set; }

        internal TorizoVariant Variant { get; }

        internal AnimationPlayback<TorizoBodySegment> BodyPlayback { get; set; }

        internal TorizoAnimation Landing { get; set; }

        internal AnimationPlayback<TorizoBodySegment> InterruptedWalk { get; set; }

        internal AnimationPlayback<TorizoBodySegment> InterruptedPlayback { get; set; }

        public BossCountdown TurnTowardSamus { get; internal set; }

        public bool AnimationLocked { get; internal set; }

        public int DecisionCounter { get; internal set; }

        internal bool EggsRemain()
        {
            // Querying prunes inactive eggs from the list as a side effect, so the list holds only
            // active eggs afterwards.
            LaidEggs.RemoveAll(egg => !egg.IsActive);
            return LaidEggs.Count > 0;
        }

        public bool EyeBeamExplosionsEnabled { get; internal set; }

        public int SamusSpaceJumpFrames { get; internal set; }

        public PixelVelocity<RoomPixels> Velocity
        {
            get => _velocity;
            internal set
            {
                // Only a change to the vertical component clears the resting-fall flag; changing X
                // alone, or assigning the same Y, keeps it.
                if (value.Y != _velocity.Y)
                {
                    FallsAtRestingSpeed = false;
                }
                _velocity = value;
            }
        }

        internal bool FallsAtRestingSpeed { get; private set; }

        public SignedEightEight JumpAcceleration { get; internal set; }

        internal TorizoBodyMotion Motion { get; set; }

        public bool DeathStarted { get; internal set; }

        internal void CountDecisionStep()
        {
            DecisionCounter++;
        }

        internal void CountSamusSpaceJumpFrame()
        {
            SamusSpaceJumpFrames = WrappingCounter.IncrementCount(SamusSpaceJumpFrames);
        }

        internal void FallAtRestingSpeed()
        {
            // The flag is set after the assignment because the setter may clear it; for example,
            // going from Y 0 to the resting speed clears it, then the next line restores it.
            Velocity = Velocity.WithY(TorizoMotionDefinitions.RestingFallSpeed);
            FallsAtRestingSpeed = true;
        }
    }
}
