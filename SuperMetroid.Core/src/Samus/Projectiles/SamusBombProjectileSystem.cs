/*
 * Runs Samus's morph-ball bombs and power bombs across a fixed set of five places. It covers
 * placement from controller input under a shared cooldown and counter, the charged bomb spread,
 * each frame's fuse, animation and spread flight, and terrain reactions: a cross of blocks for a
 * normal bomb and the edge of the blast rectangle for a power bomb. StepFrame sets the per-frame
 * order: it advances the power bomb explosion, then ticks the cooldown and places bombs, then
 * advances the placed bombs and publishes bomb-jump overlap. _bombs, BombCounter, _cooldown and
 * PowerBombExplosion are the shared state, and the state-graph partials save and restore them in a
 * fixed field order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles
{
    public sealed partial class SamusBombProjectileSystem
    {
        /// <summary>
        /// Size of _bombs and upper bound of BombCounter; a bomb spread fills every place, and
        /// FindFreePlace falls back to the last place, PlaceCount - 1.
        /// </summary>
        public const int PlaceCount = 5;

        private readonly SamusArtworkBinding _artwork;
        /// <summary>
        /// Number of bombs counted as in play, kept within 0..PlaceCount by the BombCounter setter.
        /// TryReserveBomb raises it by one, a spread sets it to PlaceCount, and ClearProjectile
        /// lowers it only for a bomb that was active.
        /// </summary>
        private int _bombCounter;

        /// <summary>
        /// Each slot is built with its own place index. Occupy later swaps in a fresh SamusBomb for
        /// its place, so a reference to an older slot object no longer points at what is stored in
        /// the array.
        /// </summary>
        private readonly SamusBomb[] _bombs = Enumerable.Range(0, PlaceCount)
            .Select(place => new SamusBomb(place))
            .ToArray();

        /// <summary>
        /// Starts ended, so the first reservation is not held back by a running cooldown.
        /// </summary>
        private readonly UpdateCountdown _cooldown = UpdateCountdown.Ended();

        internal SamusBombProjectileSystem(GameplaySoundRequests audioRequests, SamusArtworkBinding artwork)
        {
            // Both dependencies pass through Ensure.NotNull; the explosion state is created fresh
            // for each system.
            AudioRequests = Ensure.NotNull(audioRequests, nameof(audioRequests));
            _artwork = Ensure.NotNull(artwork, nameof(artwork));
            PowerBombExplosion = new SamusPowerBombExplosionState();
        }

        public static SamusProjectileType NormalBombType => SamusProjectileType.Of(SamusProjectileFamily.Bomb);

        public IReadOnlyList<SamusBomb> Bombs => _bombs;

        public SamusBomb FirstBomb => _bombs[0];

        /// <summary>
        /// Yields places from last to first, e.g. 4, 3, 2, 1, 0. HandleBombs and Draw use this
        /// order, while PublishBombJumpOverlap walks places from first to last.
        /// </summary>
        private IEnumerable<SamusBomb> InUpdateOrder
        {
            get
            {
                for (int place = _bombs.Length - 1; place >= 0; place--)
                {
                    yield return _bombs[place];
                }
            }
        }

        public SamusPowerBombExplosionState PowerBombExplosion { get; }

        public int BombCounter
        {
            get => _bombCounter;
            // Every write, including the restore constructor's, passes through
            // Ensure.BetweenInclusive with bounds 0 and PlaceCount; ClearProjectile clamps with
            // Math.Max before writing, so its decrement stays at or above 0.
            internal set => _bombCounter = Ensure.BetweenInclusive(0, PlaceCount, value, nameof(value));
        }

        public int CooldownTimer => _cooldown.UpdatesLeft;

        internal GameplaySoundRequests AudioRequests { get; }

        /// <summary>
        /// Ends whatever is in the place and installs a fresh bomb there. It leaves BombCounter
        /// alone, so the caller does the counting: TryReserveBomb before a single placement,
        /// SpawnBombSpread after a spread.
        /// </summary>
        private SamusBomb Occupy(int place)
        {
            _bombs[place].End();
            SamusBomb bomb = new SamusBomb(place);
            _bombs[place] = bomb;
            return bomb;
        }

        /// <summary>
        /// With the counter at PlaceCount, TryReserveBomb rejects every press and
        /// HandleBombSpreadInput returns NotApplicable, because both need a counter below
        /// PlaceCount or equal to 0.
        /// </summary>
        internal void HoldCountForDrain()
        {
            BombCounter = PlaceCount;
        }

        /// <summary>
        /// Zeroes the counter without ending any placed bomb, so new reservations open again at
        /// once whatever the cooldown shows.
        /// </summary>
        internal void ReleaseCountAfterDrain()
        {
            BombCounter = 0;
        }

        /// <summary>
        /// Overwrites the cooldown that normal placement, the spread and frozen time also restart.
        /// </summary>
        internal void SetSharedCooldown(int value)
        {
            _cooldown.Restart(value);
        }

        /// <summary>
        /// The phase is read before StepFrame, so an explosion that ends while in a crystal flash
        /// phase does not try to start another crystal flash.
        /// </summary>
        public void AdvancePowerBombExplosion(
            SamusState samus,
            GameplayAction controllerInput,
            SuperMetroidGameState gameState = SuperMetroidGameState.MainGameplay)
        {
            Ensure.NotNull(samus, nameof(samus));
            PowerBombExplosionPhase phase = PowerBombExplosion.Blast.Phase;
            bool crystalFlashing = phase is PowerBombExplosionPhase.Running.CrystalFlashExplosion
                or PowerBombExplosionPhase.Running.CrystalFlashAfterglow;
            bool finished = PowerBombExplosion.StepFrame(_artwork.PowerBombGlowColors);
            // For an ordinary explosion, a crystal flash is tried only when Samus's whole-pixel
            // position equals the explosion position exactly; && stops TryBegin from running
            // otherwise. If no flash begins, the power bomb lock is released.
            if (finished && !crystalFlashing)
            {
                bool crystalFlashBegun = samus.Position.X.Whole == PowerBombExplosion.Position.X
                    && samus.Position.Y.Whole == PowerBombExplosion.Position.Y
                    && samus.CrystalFlash.TryBegin(samus, controllerInput);
                if (!crystalFlashBegun)
                {
                    PowerBombExplosion.ReleasePowerBombLock();
                }
            }

            // Sounds resume on every finished explosion, crystal flash phases included.
            if (finished)
            {
                ResumeSoundsAfterPowerBombExplosion(samus, gameState);
            }
        }

        /// <summary>
        /// Order matters: the explosion advances before placement, and a bomb placed in this call
        /// is advanced by HandleBombs in the same call. explosion lets a caller skip the explosion
        /// step, and overlap lets it hold back the overlap publication from the end of HandleBombs.
        /// </summary>
        internal void StepFrame(
            SamusTerrain terrain,
            SamusState samus,
            GameplayAction controllerInput,
            GameplayAction controllerNewInput,
            BombJumpOverlapPublication overlap = BombJumpOverlapPublication.Immediate,
            PowerBombExplosionStep explosion = PowerBombExplosionStep.Advance)
        {
            Ensure.NotNull(terrain.Level, "terrain.Level");
            Ensure.NotNull(samus, nameof(samus));
            if (explosion == PowerBombExplosionStep.Advance)
            {
                AdvancePowerBombExplosion(samus, controllerInput, SuperMetroidGameState.MainGameplay);
            }

            TickCooldownAndPlaceBombs(samus, controllerInput, controllerNewInput);
            HandleBombs(terrain, samus, overlap);
        }

        /// <summary>
        /// Returns true when the beam charge was cleared by a spread, a released charge or a
        /// rejected placement. In that case a high-priority stop of any Samus sound is queued.
        /// </summary>
        public bool TickCooldownAndPlaceBombs(
            SamusState samus,
            GameplayAction controllerInput,
            GameplayAction controllerNewInput)
        {
            Ensure.NotNull(samus, nameof(samus));
            // The cooldown steps only outside script lock and outside forward-facing poses; in
            // those poses it holds its value.
            if (samus.Control.Mode.Movement != SamusMovementMode.ScriptLocked
                && !SamusPoseMetadata.IsForwardFacingPose(samus.Pose))
            {
                StepCooldown(samus.Xray.TimeIsFrozen);
            }

            bool chargeCleared = false;
            // Placing bombs needs a stable ball pose. The spread path goes first, and a normal
            // placement is tried only when it returns NotApplicable, so Charging also blocks a
            // placement in that frame.
            if (samus.Control.Mode.Movement != SamusMovementMode.ScriptLocked
                && SamusPoseMetadata.IsStableBallPose(samus.Pose))
            {
                BombSpreadAdmission admission = HandleBombSpreadInput(samus, controllerInput);
                chargeCleared = admission == BombSpreadAdmission.Spawned || admission == BombSpreadAdmission.ChargeCancelled;
                if (admission == BombSpreadAdmission.NotApplicable)
                {
                    TryPlaceBomb(samus, controllerInput, controllerNewInput, out bool rejectedPlacementClearedCharge);
                    chargeCleared |= rejectedPlacementClearedCharge;
                }

                if (chargeCleared)
                {
                    AudioRequests.QueueSound((SoundEffectId)SamusSoundStop.Any, SoundRequestPriority.High);
                }
            }

            return chargeCleared;
        }

        /// <summary>
        /// Stops the whole loop while x-ray freezes time, so no fuse, flight or animation advances.
        /// Overlap can still be published afterwards.
        /// </summary>
        internal void HandleBombs(SamusTerrain terrain, SamusState samus, BombJumpOverlapPublication overlap)
        {
            Ensure.NotNull(terrain.Level, "terrain.Level");
            Ensure.NotNull(samus, nameof(samus));
            foreach (SamusBomb bomb in InUpdateOrder)
            {
                if (samus.Xray.TimeIsFrozen)
                {
                    break;
                }

                // Slots without an animation or an occupant are skipped; both are checked before
                // AdvanceBomb reads them.
                AnimationPlayer<SamusProjectileSegment, SamusProjectileFrameId, NoAnimationCue> fused = bomb.Animation;
                if (fused == null)
                {
                    continue;
                }

                SamusBombOccupant placed = bomb.Occupant;
                if (placed == null)
                {
                    continue;
                }

                bool isBomb = placed.Kind == SamusBombKind.Bomb;
                // The non-short-circuit & makes AdvanceBomb run for power bombs too. Only a normal
                // bomb queues this explosion sound, because SpawnPowerBombExplosion queues its
                // own.
                if (AdvanceBomb(terrain, placed, fused, samus.Kinematics) & isBomb)
                {
                    AudioRequests.QueueSound((SoundEffectId)EnemySound.WeaponExplosion, SoundRequestPriority.Normal);
                }

                // The occupant is read again because AdvanceBomb may have cleared the slot or
                // started a new explosion animation on it.
                SamusBombOccupant current = bomb.Occupant;
                if (current?.Animation is { } animation)
                {
                    AdvanceProjectileAnimation(current, animation);
                }
            }

            if (overlap == BombJumpOverlapPublication.Immediate)
            {
                PublishBombJumpOverlap(samus);
            }
        }

        /// <summary>
        /// Publishes bomb-jump overlap only when shots do not suppress interaction and Samus's
        /// body-attack speed equals its default value.
        /// </summary>
        public void ResolveSamusOverlap(SamusState samus, bool shotsSuppressInteraction)
        {
            Ensure.NotNull(samus, nameof(samus));
            if (!shotsSuppressInteraction && samus.HorizontalSpeed.BodyAttack == default)
            {
                PublishBombJumpOverlap(samus);
            }
        }

        /// <summary>
        /// Draws in the same last-to-first order as HandleBombs. A slot is skipped when it is
        /// empty, when it holds a power bomb that has burned out, when it has no sprite, or when
        /// the beam sheet shows nothing for that frame.
        /// </summary>
        public void Draw(SpriteFrameBuffer sprites, Position16<RoomPixels> cameraPosition, ProjectileDrawArtwork artwork)
        {
            Ensure.NotNull(sprites, nameof(sprites));
            foreach (SamusBomb bomb in InUpdateOrder)
            {
                if (bomb.Animation == null)
                {
                    continue;
                }

                SamusBombOccupant occupant = bomb.Occupant;
                if (occupant == null)
                {
                    continue;
                }

                if (occupant.Kind == SamusBombKind.PowerBomb && bomb.HasBurnedOut)
                {
                    continue;
                }

                Offset16<ScreenPixels> screenPosition = ScreenConversions.RelativeToCamera(bomb.Position.Whole, cameraPosition);
                if (bomb.Sprite is not { } sprite)
                {
                    continue;
                }

                // The sheet is chosen by the beam combination stored on the bomb when it was
                // placed, not by Samus's current beams.
                SpriteSheet sheet = artwork.SheetOf(bomb.PicturedBeams);
                string frameName = ProjectileSheetFrames.ProjectileFrame(sprite);
                if (sheet.ShowsNothing(frameName))
                {
                    continue;
                }

                SpriteSheetFrame frame = sheet.Frame(frameName);
                sprites.Add(new SamusColouredDraw(new SpriteSource(SpriteSourceKind.SamusBomb), frame, screenPosition));
            }
        }

        /// <summary>
        /// Ends the existing slot objects in place instead of replacing them, then clears the
        /// counter, the cooldown and the explosion.
        /// </summary>
        public void Reset()
        {
            foreach (SamusBomb bomb in _bombs)
            {
                bomb.End();
            }

            BombCounter = 0;
            _cooldown.End();
            PowerBombExplosion.Reset();
        }

        /// <summary>
        /// Acts only in main gameplay. A spin or wall jump re-queues the selected spin sound, if
        /// one is selected, and skips the charge sound. Otherwise the charging sound resumes once
        /// the beam has charged 16.
        /// </summary>
        private static void ResumeSoundsAfterPowerBombExplosion(SamusState samus, SuperMetroidGameState gameState)
        {
            if (gameState != SuperMetroidGameState.MainGameplay)
            {
                return;
            }

            SamusMovementType movementType = SamusPoseMetadata.ReadMovementType(samus);
            if (movementType == SamusMovementType.SpinJumping || movementType == SamusMovementType.WallJumping)
            {
                SoundEffectId spinSound = SamusSpinSound.Select(samus);
                if (spinSound is not null)
                {
                    samus.AudioRequests.QueueSound(spinSound, SoundRequestPriority.High);
                }

                return;
            }

            if (samus.BeamCharge.HasCharged(16))
            {
                samus.AudioRequests.QueueSound((SoundEffectId)SamusSound.ResumeChargingBeam, SoundRequestPriority.High);
            }
        }

        /// <summary>
        /// While time is frozen the cooldown restarts at 32 on every call, so it cannot finish
        /// during the freeze and has 32 updates left when time resumes.
        /// </summary>
        private void StepCooldown(bool timeIsFrozen)
        {
            if (timeIsFrozen)
            {
                _cooldown.Restart(32);
                return;
            }

            _cooldown.Step();
        }

        /// <summary>
        /// The checks run in order: Shoot held; for a power bomb, no armed explosion; for a normal
        /// bomb, the Bombs item; then a reservation that needs a new Shoot press. Only a failed
        /// reservation reports whether a beam charge was in progress.
        /// </summary>
        internal void TryPlaceBomb(
            SamusState samus,
            GameplayAction controllerInput,
            GameplayAction controllerNewInput,
            out bool rejectedPlacementClearedCharge)
        {
            rejectedPlacementClearedCharge = false;
            if ((controllerInput & GameplayAction.Shoot) == 0)
            {
                return;
            }

            bool powerBomb = samus.SelectedHudItem == HudItem.PowerBomb;
            if (powerBomb && PowerBombExplosion.IsArmed)
            {
                return;
            }

            if (!powerBomb && !samus.EquippedItems.HasAny(SamusEquipmentFlags.Bombs))
            {
                return;
            }

            if (!TryReserveBomb(controllerNewInput, GameplayAction.Shoot))
            {
                rejectedPlacementClearedCharge = samus.BeamCharge.IsCharging;
                return;
            }

            // This ammo check comes after TryReserveBomb, which has already raised the counter and
            // lengthened the cooldown.
            if (powerBomb && samus.PowerBombs == 0)
            {
                return;
            }

            // Ammo goes down through the wrapping helper, and the explosion is armed before the
            // bomb is placed. That arming then blocks further power bombs and drives this bomb's
            // fuse steps.
            if (powerBomb)
            {
                samus.PowerBombs = CountsRunBelowZero.DecrementWrapping(samus.PowerBombs);
                PowerBombExplosion.Arm();
            }

            // FindFreePlace may pick the last place while it is still occupied; Occupy then ends
            // the bomb already there.
            SamusBombOccupant placed = Place(
                Occupy(FindFreePlace()),
                powerBomb ? SamusBombKind.PowerBomb : SamusBombKind.Bomb);
            placed.PicturedBeams = SamusBeamCombinations.Of(samus.EquippedBeams);
            placed.Position = placed.Position.WithWhole(samus.Position.Whole);
            // Position is set before the animation starts, and normal and power bombs both get a
            // 60-update fuse.
            placed.Fuse = UpdateCountdown.Lasting(60);
            InitializeBomb(placed);
            // The kind-specific cooldown replaces the one-update lengthening done in
            // TryReserveBomb.
            _cooldown.Restart(powerBomb ? MorphBallBombDefinitions.PowerBombCooldown : MorphBallBombDefinitions.NormalBombCooldown);
            // After a power bomb, an auto-cancelled item switches the HUD back to Beam and clears
            // that flag. Otherwise the HUD switches to Beam only when ammo has reached 0.
            if (powerBomb)
            {
                if (samus.AutoCancelledItem.HasValue)
                {
                    samus.SelectedHudItem = HudItem.Beam;
                    samus.AutoCancelledItem = null;
                    return;
                }

                if (samus.PowerBombs == 0)
                {
                    samus.SelectedHudItem = HudItem.Beam;
                }
            }
        }

        /// <summary>
        /// Releasing Shoot while charging reports ChargeCancelled. A spread needs Shoot held, a
        /// non-power-bomb selection, the Bombs item, a beam charged 60 and no bombs counted.
        /// Holding Down while the spread charge countdown runs keeps counting it; otherwise the
        /// spread spawns.
        /// </summary>
        private BombSpreadAdmission HandleBombSpreadInput(SamusState samus, GameplayAction controllerInput)
        {
            if ((controllerInput & GameplayAction.Shoot) == 0)
            {
                return samus.BeamCharge.IsCharging
                    ? BombSpreadAdmission.ChargeCancelled
                    : BombSpreadAdmission.NotApplicable;
            }

            if (samus.SelectedHudItem == HudItem.PowerBomb)
            {
                return BombSpreadAdmission.NotApplicable;
            }

            if (!samus.EquippedItems.HasAny(SamusEquipmentFlags.Bombs)
                || !samus.BeamCharge.HasCharged(60)
                || BombCounter != 0)
            {
                return BombSpreadAdmission.NotApplicable;
            }

            if ((controllerInput & GameplayAction.Down) != 0 && samus.BombSpreadCharge.IsRunning)
            {
                samus.BombSpreadCharge.Count();
                return BombSpreadAdmission.Charging;
            }

            SpawnBombSpread(samus);
            return BombSpreadAdmission.Spawned;
        }

        /// <summary>
        /// One bomb per launch definition, in places 0, 1, 2 and so on, each replacing its current
        /// occupant. There must be no more launches than PlaceCount, because place indexes _bombs
        /// directly.
        /// </summary>
        internal void SpawnBombSpread(SamusState samus)
        {
            int place = 0;
            foreach (BombSpreadLaunchDefinition launch in SamusBombSpreadLaunchDefinitions.LeftToRight)
            {
                SamusBombOccupant placed = Place(Occupy(place++), SamusBombKind.Bomb);
                placed.PicturedBeams = SamusBeamCombinations.Of(samus.EquippedBeams);
                // Flight depends on how far the spread charge countdown had run, read through its
                // Age.
                placed.SpreadFlight = SamusBombSpreadLaunches.Launch(launch, samus.BombSpreadCharge.Age);
                placed.Position = placed.Position.WithWhole(samus.Position.Whole);
                InitializeBomb(placed);
                // The fuse comes from each launch definition, not the 60 used by a single
                // placement.
                placed.Fuse = UpdateCountdown.For(launch.FuseTimer);
            }

            // Counting every place blocks normal reservations until bombs clear. The 16-update
            // cooldown, the restarted Down-charge timeout and the cleared beam charge count all
            // follow the spread.
            BombCounter = PlaceCount;
            _cooldown.Restart(16);
            samus.BombSpreadCharge = UpdateCountdown.Lasting(MorphBallBombDefinitions.DownChargeTimeoutUpdates);
            samus.BeamCharge.ClearCount();
        }

        /// <summary>
        /// Needs Shoot newly pressed in this frame. With BombCounter at 0 the press is always
        /// accepted whatever the cooldown. Otherwise the counter must be below PlaceCount and the
        /// cooldown ended. For example, counter 2 with the cooldown ended is accepted and becomes
        /// 3.
        /// </summary>
        private bool TryReserveBomb(GameplayAction controllerNewInput, GameplayAction shoot)
        {
            if ((controllerNewInput & shoot) == 0)
            {
                return false;
            }

            if (BombCounter != 0 && (BombCounter >= PlaceCount || _cooldown.IsRunning))
            {
                return false;
            }

            // Adds one update to the cooldown before the counter rises. When placement goes on,
            // the caller's Restart replaces this value.
            _cooldown.Lengthen(1);
            BombCounter++;
            return true;
        }

        /// <summary>
        /// Returns the first unoccupied place among the first four. For example, with places 0 to 3
        /// occupied it returns 4 whether or not 4 is free.
        /// </summary>
        private int FindFreePlace()
        {
            for (int place = 0; place < PlaceCount - 1; place++)
            {
                if (!_bombs[place].IsOccupied)
                {
                    return place;
                }
            }

            return PlaceCount - 1;
        }

        /// <summary>
        /// The occupant gets the damage read for the bomb projectile of its kind.
        /// </summary>
        internal static SamusBombOccupant Place(SamusBomb bomb, SamusBombKind kind)
        {
            return bomb.Occupy(kind, SamusProjectileDamage.Read(SamusProjectileSelection.Bomb(kind)));
        }

        /// <summary>
        /// Starts the one animation defined for the bomb's projectile kind; the normal-bomb
        /// explosion animation is started later by AdvanceBomb.
        /// </summary>
        private static void InitializeBomb(SamusBombOccupant placed)
        {
            SamusProjectileKind kind = SamusProjectileSelection.Bomb(placed.Kind);
            placed.Animation = SamusProjectilePlayback.Start(SamusProjectileKinds.SoleAnimation(kind));
        }

        /// <summary>
        /// The sound is queued at Essential priority before the explosion state spawns at the
        /// bomb's whole-pixel position.
        /// </summary>
        internal void SpawnPowerBombExplosion(Position16<RoomPixels> position)
        {
            AudioRequests.QueueSound((SoundEffectId)SamusSound.PowerBombExplosion, SoundRequestPriority.Essential);
            PowerBombExplosion.Spawn(position);
        }

        /// <summary>
        /// Returns true only on the update an explosion begins. A spent bomb, or a power bomb whose
        /// fuse step asks for deletion, is cleared at once and returns false.
        /// </summary>
        private bool AdvanceBomb(
            SamusTerrain terrain,
            SamusBombOccupant placed,
            AnimationPlayer<SamusProjectileSegment, SamusProjectileFrameId, NoAnimationCue> fused,
            SamusKinematicsState samusKinematics)
        {
            SamusBomb bomb = placed.Bomb;
            if (bomb.IsSpent)
            {
                ClearProjectile(bomb);
                return false;
            }

            SamusBombKind kind = placed.Kind;
            bool exploded = false;
            bool boundaryReacts = false;
            if (kind == SamusBombKind.PowerBomb)
            {
                // The power bomb fuse helper decides every effect from the fuse and the armed
                // state: fast animation, deletion, explosion spawn and boundary reaction.
                PowerBombFuseStep step = SamusPowerBombFuse.Step(bomb.Fuse, PowerBombExplosion.IsArmed);
                boundaryReacts = step.BoundaryReacts;
                if (step.FastAnimation)
                {
                    SamusPowerBombFuse.SwitchToFastAnimation(fused);
                }

                if (step.DeleteProjectile)
                {
                    ClearProjectile(bomb);
                    return false;
                }

                if (step.SpawnExplosion)
                {
                    SpawnPowerBombExplosion(bomb.Position.Whole);
                    exploded = true;
                }
            }
            else if (!bomb.HasBurnedOut)
            {
                // The normal fuse counts down once per update. At exactly 15 updates left the
                // animation speeds up; when the fuse ends, the explosion animation replaces the
                // fuse animation.
                bool fuseEnded = bomb.Fuse.Count();
                if (bomb.Fuse.UpdatesLeft == 15)
                {
                    SamusPowerBombFuse.SwitchToFastAnimation(fused);
                }
                else if (fuseEnded)
                {
                    placed.Animation = SamusProjectilePlayback.Start(SamusProjectileSegment.BombExplosion);
                    exploded = true;
                }
            }

            BombSpreadFlight flight = bomb.SpreadFlight;
            // Spread bombs fly only until they burn out.
            if (flight != null && !bomb.HasBurnedOut)
            {
                MoveBombSpread(terrain.Level, placed, flight, samusKinematics);
            }

            // A normal bomb reacts to terrain once after it burns out; setting the flag first
            // keeps later updates from repeating the cross.
            if (kind == SamusBombKind.Bomb && bomb.HasBurnedOut && !bomb.HasReactedToTerrain)
            {
                placed.HasReactedToTerrain = true;
                ReactToBombExplosionCross(terrain, placed);
            }
            else if (kind == SamusBombKind.PowerBomb)
            {
                // Power bomb terrain reactions use the explosion state's position and current
                // radius, not the bomb slot's position.
                if (boundaryReacts && PowerBombExplosion.IsArmed)
                {
                    ReactToPowerBombBoundary(
                        terrain,
                        PowerBombExplosion.Position,
                        PowerBombExplosion.Blast.ExplosionRadius,
                        placed.Type);
                }
            }

            return exploded;
        }

        /// <summary>
        /// Moves vertically first, with Samus's Y acceleration as gravity. A blocked rise stops at
        /// the ceiling, zeroes the vertical radius and skips horizontal movement; a blocked fall
        /// bounces and also skips it.
        /// </summary>
        private static void MoveBombSpread(
            RoomLevelData level,
            SamusBombOccupant bomb,
            BombSpreadFlight flight,
            SamusKinematicsState samus)
        {
            flight.Accelerate(samus.YAcceleration.AsDisplacement());
            FixedPosition<RoomPixels> beforeVerticalMove = bomb.Position;
            bomb.Position = bomb.Position.AdvanceY(flight.VerticalVelocity);
            if (BombSpreadCollides(level, bomb.Bomb))
            {
                bomb.Position = beforeVerticalMove;
                if (flight.VerticalVelocity.IsNegative)
                {
                    flight.StopRiseAtCeiling();
                    bomb.Radius = bomb.Radius.WithY(0);
                    return;
                }

                flight.BounceOffFloor();
                return;
            }

            // Horizontal movement runs only after a clear vertical move. A blocked move is undone
            // and reverses the horizontal direction.
            FixedPosition<RoomPixels> beforeHorizontalMove = bomb.Position;
            bomb.Position = bomb.Position.AdvanceX(flight.HorizontalVelocity);
            if (!BombSpreadCollides(level, bomb.Bomb))
            {
                return;
            }

            bomb.Position = beforeHorizontalMove;
            flight.ReverseAtWall();
        }

        /// <summary>
        /// The bomb's whole-pixel position is mapped to a block. A block past the room's width or
        /// height counts as solid, and a block that TryReachBlockStoodFor cannot resolve counts as
        /// open.
        /// </summary>
        internal static bool BombSpreadCollides(RoomLevelData level, SamusBomb bomb)
        {
            int blockX = RoomGridConversions.PixelToBlock(bomb.Position.X.Whole);
            int blockY = RoomGridConversions.PixelToBlock(bomb.Position.Y.Whole);
            if (blockX >= level.Size.X || blockY >= level.Size.Y)
            {
                return true;
            }

            RoomCollisionBlock block = level.GetCollisionBlock(new Position16<RoomBlocks>(blockX, blockY));
            if (!level.TryReachBlockStoodFor(ref block))
            {
                return false;
            }

            // Non-slope blocks collide unless their collision type lets bombs pass, and square
            // slopes are solid.
            if (block.CollisionType != RoomCollisionType.Slope)
            {
                return !RoomCollisionTypes.Of(block.CollisionType).BombsPass;
            }

            if (!block.Behavior.Slope.IsNonSquare)
            {
                return true;
            }

            // For a non-square slope, the offsets inside the block are mirrored by the slope's
            // flips, and the bomb collides when the shape's height at the X offset is at most the
            // Y offset.
            int offsetX = RoomGridConversions.OffsetWithinBlock(bomb.Position.X.Whole, block.Behavior.Slope.FlipsHorizontally);
            int offsetY = RoomGridConversions.OffsetWithinBlock(bomb.Position.Y.Whole, block.Behavior.Slope.FlipsVertically);
            return block.Behavior.Slope.Shape.HeightAt(offsetX) <= offsetY;
        }

        internal static void ReactToPowerBombBoundary(
            SamusTerrain terrain,
            Position16<RoomPixels> explosion,
            PowerBombRadius explosionRadius,
            SamusProjectileType projectileType)
        {
            // Each block on the blast rectangle's edge reacts with the given projectile type.
            foreach (Position16<RoomBlocks> block in PowerBombBoundaryBlocks(terrain.Level, explosion, explosionRadius))
            {
                ReactToBombedBlock(terrain, block, projectileType);
            }
        }

        /// <summary>
        /// Builds the edge of the block rectangle that covers the blast oval. The vertical radius
        /// comes from the horizontal one, and pixel bounds are clamped to 0..65535, with the right
        /// and bottom edges clamped to the room.
        /// </summary>
        internal static List<Position16<RoomBlocks>> PowerBombBoundaryBlocks(
            RoomLevelData level,
            Position16<RoomPixels> explosion,
            PowerBombRadius explosionRadius)
        {
            int radiusX = explosionRadius.WholePixels;
            int radiusY = PowerBombBlastOval.VerticalRadius(radiusX);
            int left = RoomGridConversions.PixelToBlock(Math.Max(0, explosion.X - radiusX));
            int right = Math.Min(level.Size.X - 1, RoomGridConversions.PixelToBlock(Math.Min(65535, explosion.X + radiusX)));
            int top = RoomGridConversions.PixelToBlock(Math.Max(0, explosion.Y - radiusY));
            int bottom = Math.Min(level.Size.Y - 1, RoomGridConversions.PixelToBlock(Math.Min(65535, explosion.Y + radiusY)));

            // Lists the top row, left column, bottom row and right column, so corners repeat. For
            // example, with left 2, right 4, top 1 and bottom 3, the list has 12 entries for 8
            // distinct blocks, and a repeated block reacts again.
            List<Position16<RoomBlocks>> blocks = new List<Position16<RoomBlocks>>();
            for (int x = left; x <= right; x++)
            {
                blocks.Add(new Position16<RoomBlocks>(x, top));
            }

            for (int y = top; y <= bottom; y++)
            {
                blocks.Add(new Position16<RoomBlocks>(left, y));
            }

            for (int x = left; x <= right; x++)
            {
                blocks.Add(new Position16<RoomBlocks>(x, bottom));
            }

            for (int y = top; y <= bottom; y++)
            {
                blocks.Add(new Position16<RoomBlocks>(right, y));
            }

            return blocks;
        }

        /// <summary>
        /// The centre block comes from the bomb's whole-pixel position. Each cross offset is
        /// stepped with the room width in reading order, and a result that is missing or below the
        /// last row is skipped.
        /// </summary>
        private static void ReactToBombExplosionCross(SamusTerrain terrain, SamusBombOccupant placed)
        {
            SamusBomb bomb = placed.Bomb;
            Position16<RoomBlocks> centre = new Position16<RoomBlocks>(
                RoomGridConversions.PixelToBlock(bomb.Position.X.Whole),
                RoomGridConversions.PixelToBlock(bomb.Position.Y.Whole));
            foreach (Offset16<RoomBlocks> offset in MorphBallBombDefinitions.ExplosionCross)
            {
                if (RoomReadingOrder.Step(centre, offset, terrain.Level.Size.X) is { } block
                    && block.Y < terrain.Level.Size.Y)
                {
                    ReactToBombedBlock(terrain, block, placed.Type);
                }
            }
        }

        internal static void ReactToBombedBlock(
            SamusTerrain terrain,
            Position16<RoomBlocks> bombedBlock,
            SamusProjectileType projectileType)
        {
            // Only blocks that the terrain lookup resolves to a reacting block are passed on.
            if (terrain.MeetAt(bombedBlock) is { } met && met.Reacting is { } reacting)
            {
                ReactToBombedRoomBlock(reacting, projectileType);
            }
        }

        /// <summary>
        /// The checks run in order, and the order matters: shootable types go to the shootable
        /// table, a collectible trigger notifies collectibles, and a solid block with a resident
        /// trigger notifies projectile triggers. Only after that does SolidBlock fall into the
        /// ignored list.
        /// </summary>
        private static void ReactToBombedRoomBlock(ReactingBlock bombed, SamusProjectileType projectileType)
        {
            RoomTerrain room = bombed.Room;
            RoomCollisionBlock block = bombed.Block;
            StandingCollisionType collisionType = bombed.CollisionType;
            if (collisionType == StandingCollisionType.ShootableAir || collisionType == StandingCollisionType.ShootableBlock)
            {
                ShootableTable.SetOff(
                    room,
                    block,
                    BlockStrike.By(projectileType),
                    collisionType == StandingCollisionType.ShootableBlock);
                return;
            }

            if (collisionType == StandingCollisionType.SpecialBlock
                && block.Behavior.Special == SpecialBlockReaction.CollectibleTrigger)
            {
                room.RoomObjects.CollectibleObjects.NotifyCollectibleProjectileHit(block.At);
                return;
            }

            if (collisionType == StandingCollisionType.SolidBlock
                && block.Behavior.Shootable == ShootableReaction.ResidentObjectTrigger)
            {
                room.RoomObjects.ProjectileTriggers.NotifyResidentProjectileHit(block.At, BlockStrike.By(projectileType));
                return;
            }

            if (collisionType is StandingCollisionType.Air
                or StandingCollisionType.Slope
                or StandingCollisionType.SpikeAir
                or StandingCollisionType.SpecialAir
                or StandingCollisionType.UnrevealedAir
                or StandingCollisionType.SolidBlock
                or StandingCollisionType.DoorBlock
                or StandingCollisionType.SpikeBlock
                or StandingCollisionType.GrappleBlock)
            {
                return;
            }

            // Bombable types spawn a reaction only when their reaction is set and not Inert, and
            // they never reach the special-behaviour fallback.
            if (collisionType == StandingCollisionType.BombableAir || collisionType == StandingCollisionType.BombableBlock)
            {
                if (block.Behavior.Bombable is { } reaction && reaction != BombableReaction.Inert)
                {
                    room.RoomObjects.BlockReactions.SpawnBombReactionBlock(room.Level, block.At, reaction, projectileType);
                }

                return;
            }

            // Any remaining type spawns a bombed special block when the block has a special
            // behaviour.
            if (block.Behavior.Special is { } special)
            {
                room.RoomObjects.BlockReactions.SpawnBombedSpecialBlock(room.Level, block.At, special, projectileType);
            }
        }

        /// <summary>
        /// Each played frame stores its sprite and collision radius on the occupant. When the
        /// animation ends, the slot is cleared and the counter drops.
        /// </summary>
        internal void AdvanceProjectileAnimation(
            SamusBombOccupant bomb,
            AnimationPlayer<SamusProjectileSegment, SamusProjectileFrameId, NoAnimationCue> animation)
        {
            SamusProjectilePlayback.PlayOn(
                Ensure.NotNull(animation, nameof(animation)),
                _artwork.ProjectileFrames,
                (sprite, radius) =>
                {
                    bomb.Sprite = sprite;
                    bomb.Radius = radius;
                },
                () => ClearProjectile(bomb.Bomb));
        }

        /// <summary>
        /// Walks places first to last, skipping slots that are inactive, empty, part of a spread or
        /// spent, and tests for an overlap with a strict &lt; on the summed radii.
        /// </summary>
        private void PublishBombJumpOverlap(SamusState samus)
        {
            for (int place = 0; place < PlaceCount; place++)
            {
                SamusBomb bomb = _bombs[place];
                if (!bomb.IsActive || bomb.Occupant == null || bomb.IsBombSpread || bomb.IsSpent)
                {
                    continue;
                }

                int distanceX = Math.Abs(bomb.Position.X.Whole - samus.Position.X.Whole);
                int distanceY = Math.Abs(bomb.Position.Y.Whole - samus.Position.Y.Whole);
                if (distanceX < bomb.Radius.X + samus.Kinematics.Radius.X
                    && distanceY < bomb.Radius.Y + samus.Kinematics.Radius.Y
                    && bomb.Fuse.UpdatesLeft == 8)
                {
                    // The same X gives Vertical, and Samus left of the bomb gives Left. For
                    // example, bomb X 100 and Samus X 96 gives Left, while Samus X 104 gives
                    // Right.
                    SamusBombJumpDirection direction = samus.Position.X.Whole == bomb.Position.X.Whole
                        ? SamusBombJumpDirection.Vertical
                        : samus.Position.X.Whole < bomb.Position.X.Whole
                            ? SamusBombJumpDirection.Left
                            : SamusBombJumpDirection.Right;
                    SamusPoseMetadata.PublishBombJumpDirection(samus, direction);
                }
            }
        }

        /// <summary>
        /// The active state is read before End, so clearing an already-ended slot leaves the
        /// counter alone, and Math.Max keeps the counter at 0 or above.
        /// </summary>
        private void ClearProjectile(SamusBomb bomb)
        {
            bool wasActive = bomb.IsActive;
            bomb.End();
            if (!wasActive)
            {
                return;
            }

            BombCounter = Math.Max(0, BombCounter - 1);
        }
    }

    public sealed partial class SamusBombProjectileSystem
    {
        #region SuperMetroid.Core.Samus.Projectiles.SamusBombProjectileSystem: private fields

        /// <summary>
        /// Field tags name each saved member; the writer, the reader and the visitor refer to the
        /// same tags.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem_0
            = new StateGraphField(
                "SuperMetroid.Core.Samus.Projectiles.SamusBombProjectileSystem", "_artwork");

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem_1
            = new StateGraphField(
                "SuperMetroid.Core.Samus.Projectiles.SamusBombProjectileSystem", "_bombs");

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem_2
            = new StateGraphField(
                "SuperMetroid.Core.Samus.Projectiles.SamusBombProjectileSystem", "PowerBombExplosion");

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem_3
            = new StateGraphField(
                "SuperMetroid.Core.Samus.Projectiles.SamusBombProjectileSystem", "BombCounter");

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem_4
            = new StateGraphField(
                "SuperMetroid.Core.Samus.Projectiles.SamusBombProjectileSystem", "_cooldown");

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem_5
            = new StateGraphField(
                "SuperMetroid.Core.Samus.Projectiles.SamusBombProjectileSystem", "AudioRequests");

        /// <summary>
        /// The restore order for this class is just its own fields.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem(
            IStateGraphWriter __writer)
        {
            __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem(__writer);
        }

        /// <summary>
        /// Writes six fields in a fixed order; the restore constructor must read them in exactly
        /// this order.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem(
            IStateGraphWriter __writer)
        {
            __writer.Fields(6);
            __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem_0);
            __writer.Write(_artwork);
            __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem_1);
            __writer.Write(_bombs);
            __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem_2);
            __writer.Write(PowerBombExplosion);
            __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem_3);
            __writer.WriteScalar(BombCounter);
            __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem_4);
            __writer.Write(_cooldown);
            __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem_5);
            __writer.Write(AudioRequests);
        }

        /// <summary>
        /// Visits every saved member except BombCounter, which is written as a plain scalar.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem(
            IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem_0, _artwork);
            __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem_1, _bombs);
            __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem_2, PowerBombExplosion);
            __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem_4, _cooldown);
            __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem_5, AudioRequests);
        }

        private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem(
            IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem(__visitor);
        }
        #endregion

    }

    public sealed partial class SamusBombProjectileSystem : IStateGraphNode
    {
        /// <summary>
        /// Hands shape registration to __StateRegister.
        /// </summary>
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }
        #region SuperMetroid.Core.Samus.Projectiles.SamusBombProjectileSystem: restoration

        /// <summary>
        /// Field initializers run before this body too. The values read here then replace the
        /// initial _bombs array and _cooldown, and BombCounter goes through its range-checked
        /// setter.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private SamusBombProjectileSystem(
            IStateGraphReader __reader,
            StateGraphRestore __restore)
        {
            __reader.Created(this);
            __reader.Fields(6);
            __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem_0);
            _artwork = __reader.Read<SamusArtworkBinding>();
            __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem_1);
            _bombs = __reader.Read<SamusBomb[]>();
            __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem_2);
            PowerBombExplosion = __reader.Read<SamusPowerBombExplosionState>();
            __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem_3);
            BombCounter = __reader.ReadScalar<int>();
            __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem_4);
            _cooldown = __reader.Read<UpdateCountdown>();
            __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem_5);
            AudioRequests = __reader.Read<GameplaySoundRequests>();
        }

        #endregion

        #region SuperMetroid.Core.Samus.Projectiles.SamusBombProjectileSystem: shape registration

        /// <summary>
        /// Stops when Begin returns false. Otherwise it registers the writer, a reader that calls
        /// the private restore constructor, and the visitor, plus the SamusBomb array type used by
        /// _bombs.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(SamusBombProjectileSystem)))
            {
                return;
            }
            __registry.Node<SamusBombProjectileSystem>(
                new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusBombProjectileSystem", Array.Empty<Type>()),
                (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem(__writer),
                __reader => new SamusBombProjectileSystem(__reader, default),
                (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusBombProjectileSystem(__visitor));
            __registry.Array<SamusBomb>();
        }

        #endregion

    }
}
