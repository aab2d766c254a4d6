/*
 * Runs the Tourian entrance statue enemy. It creates statue entities, spawns decoration
 * projectiles for the primary statue, and keeps one combined shading on the statues and their
 * projectiles. Each call that shows a glow or a statue look rebuilds the scene shading from the
 * entrance base shade and pushes it to every registered occupant and every still-active held
 * projectile. Looks drawn in the room background skip the scene and reach the room picture only
 * through ShadeGameplay. Entities join through InitializeTourianEntranceStatue and leave through
 * Leave, and the nested DecorationBehavior keeps each decoration pinned to its anchor.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Areas.Tourian;
using SuperMetroid.Core.Areas.Tourian.Artwork;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Spatial;
using System.Collections.Generic;

namespace SuperMetroid.Core.Areas.Tourian
{
    /// <summary>The entrance statue sprites, their decorations and the shading shared between them.</summary>
    internal sealed partial class TourianEntranceStatueBehavior : IEnemySpecies, IEnemySpawnFactory<TourianEntranceStatueSpawnSettings>, IEnemyEntityFactory, IGameplayShadingSource
    {
        /// <summary>
        /// Allocates the decoration projectiles in SpawnTourianEntranceStatueProjectile.
        /// </summary>
        private readonly EnemyProjectileEngine _projectiles;

        internal TourianEntranceStatueBehavior(EnemyProjectileEngine projectiles, ITourianStatueRoom statueRoom)
        {
            _projectiles = projectiles;
            StatueRoom = Ensure.NotNull(statueRoom, nameof(statueRoom));
            // One decoration behaviour is shared by every decoration projectile, so they all
            // follow the same statue animation and room offset.
            Decorations = new DecorationBehavior(StatueRoom.Animation, StatueRoom);
        }

        public EnemyOccupant Create(
            RoomEnemyOccupant occupant,
            TourianEntranceStatueSpawnSettings settings,
            RoomEnemyPlace place,
            EnemyCommonParticipation common)
            => EnemyOccupant.WithoutMainAi(new TourianEntranceStatueEntity(this, occupant, place, common, settings));

        internal ITourianStatueRoom StatueRoom { get; }
        public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.TourianStatue];

        private readonly List<TourianEntranceStatueEntity> _occupants = [];
        private readonly List<EnemyProjectile> _sceneProjectiles = [];
        private PictureShade? _eyeGlow;
        private readonly List<PictureShade> _statueLooks = [];
        private readonly List<PictureShade> _roomLooks = [];
        /// <summary>
        /// Holds the latest combined shading and stays Standard until the first ShowScene. New
        /// projectiles take their graphics from it through SceneGraphics, so they start in the
        /// current shading.
        /// </summary>
        internal PictureShading SceneShading { get; set; } = PictureShading.Standard;
        internal SpriteGraphics SceneGraphics => SpriteGraphics.SharedIn(SceneShading);

        internal DecorationBehavior Decorations { get; }

        internal void ShowEyeGlow(PictureShade glow)
        {
            // Only one glow is kept, and a new one replaces the previous glow.
            _eyeGlow = glow;
            ShowScene();
        }

        internal void ShowStatueLook(PictureShade look, bool drawnInRoomBackground)
        {
            // Background looks are kept for ShadeGameplay and never rebuild the sprite scene,
            // because they shade the room picture and not the sprites.
            if (drawnInRoomBackground)
                _roomLooks.Add(look);
            else
            {
                // Sprite looks pile up in insertion order, so showing the same look twice adds it
                // twice.
                _statueLooks.Add(look);
                ShowScene();
            }
        }

        /// <summary>
        /// Shows a frame of a statue's grey-out colour effect on the statue sprites.
        /// </summary>
        internal void ShowStatueGreyOut(TourianSpriteStatue statue, ColourEffectFrame frame)
        {
            PictureShade shade = ColourEffectShades.Of(TourianSpriteStatueDefinitions.Colours[statue], frame);
            // A later frame of the same effect replaces the earlier one.
            _statueLooks.RemoveAll(earlier => earlier.Effect == shade.Effect);
            // The new frame goes after the remaining looks, so it is the last one folded in by
            // ShowScene.
            _statueLooks.Add(shade);
            ShowScene();
        }

        /// <summary>Apply only pictures drawn inside the room grid.</summary>
        public void ShadeGameplay(GameplayShadingBuilder frame)
        {
            Ensure.NotNull(frame, nameof(frame));
            // Room looks are applied in the order they were shown, and none are ever removed.
            foreach (PictureShade shade in _roomLooks)
                frame.Shade(GameplayPictures.Room, shade);
        }

        private void ShowScene()
        {
            // The shading is rebuilt from the entrance base each time, then the glow and then the
            // statue looks are folded in that order.
            PictureShading shading = PictureShading.Shaded(TourianStatueShades.Entrance);
            if (_eyeGlow is { } glow) shading = shading.With(glow);
            foreach (PictureShade look in _statueLooks) shading = shading.With(look);
            SceneShading = shading;
            // Every registered statue gets the same shading object.
            foreach (TourianEntranceStatueEntity occupant in _occupants) occupant.OccupiedPlace.Shading = shading;
            foreach (EnemyProjectile projectile in _sceneProjectiles)
                if (projectile.IsActive) projectile.Graphics = projectile.Graphics.In(shading);
        }

        internal void HoldSceneProjectile(EnemyProjectile projectile)
        {
            Ensure.NotNull(projectile, nameof(projectile));
            // Ended projectiles are pruned before each addition, so the list does not keep
            // projectiles from earlier spawns that have finished.
            _sceneProjectiles.RemoveAll(ended => !ended.IsActive);
            _sceneProjectiles.Add(projectile);
        }

        internal void InitializeTourianEntranceStatue(
            TourianEntranceStatueEntity occupant,
            TourianEntranceStatueSpawnSettings tourianEntranceStatueSpawnSettings)
        {
            Ensure.NotNull(occupant, nameof(occupant));
            var _ = occupant.OccupiedPlace;
            var decorations = this.Decorations;
            // The Contains check keeps a repeated initialisation from registering the same entity
            // twice.
            if (!_occupants.Contains(occupant)) _occupants.Add(occupant);

            // Only the primary statue spawns the decorations, one per entry in SpawnOrder.
            // ShowScene then brings the new occupant and projectiles into the current shading.
            if (tourianEntranceStatueSpawnSettings.Role == TourianEntranceStatueRole.Primary)
                foreach (TourianStatueDecoration decoration in TourianStatueDecorationDefinitions.SpawnOrder)
                    SpawnTourianEntranceStatueProjectile(
                        decoration.Kind, decoration.Segment, decoration.Place, decorations);
            ShowScene();
        }

        private void SpawnTourianEntranceStatueProjectile(
            RoomEnemyProjectileKind kind,
            TourianStatueProjectileSegment start,
            Position16<RoomPixels> position,
            DecorationBehavior decorations)
        {
            EnemyProjectile? projectile = _projectiles.AllocateEnemyProjectile(
                kind, decorations, SceneGraphics, new TourianStatueProjectileAnimation(decorations, start));
            // When the engine has no projectile to give, this decoration is skipped, and it is
            // neither held nor positioned.
            if (projectile == null) return;
            HoldSceneProjectile(projectile);
            projectile.Position = projectile.Position.WithWhole(position);
            // The anchor keeps the spawn position, and DecorationBehavior places the projectile
            // from it on every move.
            projectile.Anchor = position;
        }

        internal void Leave(TourianEntranceStatueEntity occupant)
            => _occupants.Remove(Ensure.NotNull(occupant, nameof(occupant)));

        internal sealed partial class DecorationBehavior(
            TourianStatueAnimation statue, ITourianStatueRoom statueRoom)
            : TourianStatueProjectileBehavior<TourianStatueDecorationMotion>(
                TourianStatueDecorationMotion.Settled)
        {
            private TourianStatueAnimation statue = statue;
            private ITourianStatueRoom statueRoom = statueRoom;
            private IdentityTable<TourianStatueDecorationMotion,
                System.Action<EnemyProjectileMotionContext>>? _moveForMotion;

            private protected override void FollowReveal(EnemyProjectile projectile)
                => projectile.StartMotion(this, TourianStatueDecorationMotion.FollowingReveal);

            private IdentityTable<TourianStatueDecorationMotion,
                System.Action<EnemyProjectileMotionContext>> MoveForTourianStatueDecorationMotion
            {
                get
                {
                    // The table is built on first use and then reused. Both motions map to the
                    // same positioning step.
                    if (_moveForMotion == null)
                    {
                        var moves = new Dictionary<TourianStatueDecorationMotion, System.Action<EnemyProjectileMotionContext>>
                        {
                            [TourianStatueDecorationMotion.FollowingReveal] = context
                                => PositionTourianEntranceStatueProjectile(context.Projectile),
                            [TourianStatueDecorationMotion.Settled] = context
                                => PositionTourianEntranceStatueProjectile(context.Projectile),
                        };
                        _moveForMotion = new IdentityTable<TourianStatueDecorationMotion,
                            System.Action<EnemyProjectileMotionContext>>(moves);
                    }
                    return _moveForMotion;
                }
            }

            internal override void Move(
                EnemyProjectileMotionContext context, TourianStatueDecorationMotion motion)
                => MoveForTourianStatueDecorationMotion[motion](context);

            private void PositionTourianEntranceStatueProjectile(EnemyProjectile projectile)
            {
                // While a decoration follows the reveal and the statue animation is at rest,
                // FinishSinking is called on each move that sees this state.
                if (projectile.MovesBy(TourianStatueDecorationMotion.FollowingReveal) && statue.AtRest)
                    statue.FinishSinking();
                var anchor = projectile.Anchor;
                projectile.Position = projectile.Position.WithWholeX(anchor.X);
                // The height is raised by the room's current statue offset. For example, anchor Y
                // 128 with offset 16 gives Y 112, while X stays on the anchor.
                projectile.Position = projectile.Position.WithWholeY(anchor.Y - statueRoom.StatueOffset);
            }
        }
    }
}
