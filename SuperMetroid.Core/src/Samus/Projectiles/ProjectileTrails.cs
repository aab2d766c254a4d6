using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Samus.Projectiles;

using System.Collections.Frozen;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Spatial;

/// <summary>
///     The trail pairs the running projectiles have left, each a mirrored pair of sparkles running off
///     the place the projectile appeared.
/// </summary>
/// <remarks>
///     <para>
///         A trail is spawned as its projectile first appears and animates for its own length, each
///         sparkle moving or falling as its animation cues it.
///     </para>
///     <para>
///         One member of this graph, ticked and drawn alongside the projectiles, but not a projectile:
///         it spawns nothing and blocks nothing, and two trails out at once are the normal case.
///     </para>
/// </remarks>
[StateGraph(Children = [])]
internal sealed partial class ProjectileTrails : IStateGraphNode
{
    /// <summary>
    ///     Which placement group a shot's trail reads, by whether its beam is charged.
    /// </summary>
    private static readonly FrozenDictionary<bool, ProjectileTrailFamilyGroup> GroupByCharge
        = new Dictionary<bool, ProjectileTrailFamilyGroup>
    {
        [false] = ProjectileTrailFamilyGroup.Uncharged,
        [true] = ProjectileTrailFamilyGroup.Charged
    }.ToFrozenDictionary();

    /// <summary>
    /// Built on the first read of LeavesTrail and kept for every later read.
    /// </summary>
    private static IdentityTable<SamusProjectileFamily, bool>? leavesTrail;

    /// <summary>
    /// Kept in spawn order, oldest first; Draw walks it from the end so the newest trail is drawn
    /// first.
    /// </summary>
    internal readonly List<SamusProjectileTrail> trails = new();

    /// <summary>
    ///     Whether a projectile of this family leaves a trail at all. The bombs and the explosions lay
    ///     nothing behind them.
    /// </summary>
    private static IdentityTable<SamusProjectileFamily, bool> LeavesTrail => leavesTrail ??=
        new IdentityTable<SamusProjectileFamily, bool>(new Dictionary<SamusProjectileFamily, bool>
        {
            [SamusProjectileFamily.Beam] = true,
            [SamusProjectileFamily.Missile] = true,
            [SamusProjectileFamily.SuperMissile] = true,
            [SamusProjectileFamily.PowerBomb] = false,
            [SamusProjectileFamily.Bomb] = false,
            [SamusProjectileFamily.BeamExplosion] = false,
            [SamusProjectileFamily.MissileExplosion] = false
        });

    /// <summary>
    ///     Put every trail away.
    /// </summary>
    internal void Clear()
    {
        this.trails.Clear();
    }

    internal void Add(SamusProjectileTrail trail)
    {
        this.trails.Add(Ensure.NotNull(trail));
    }

    /// <summary>
    ///     The trail the projectile that has just been put on the playfield leaves behind it, or none.
    /// </summary>
    /// <remarks>
    ///     A projectile that leaves no trail at all leaves the trails alone. The sparkle animations are picked
    ///     by the shot's kind; the placements by the spazer combo echo, or else by charge, combination and
    ///     direction. Without a placement list, a shown frame or a start placement for that frame there is no
    ///     trail. The pair is stamped with this shot's beams, so a trail keeps the graphic it was made with.
    /// </remarks>
    internal void SpawnTrail(SamusProjectileOccupant held)
    {
        var projectile = held.Projectile;

        // Checked before any selection, because ProjectileTrailSelection.Select throws for the
        // bomb and explosion families rather than returning no trail.
        if (LeavesTrail[held.Type.Family] is false)
        {
            return;
        }

        var sparkles = ProjectileTrailSelection.Select(held.Type);

        // The spazer combo echo's placements depend on direction alone; every other shot's
        // placements depend on its charge group, its beam combination and its direction.
        var placements = held.Type.Echo == SamusBeamEcho.SpazerComboTrail
            ? ProjectileTrailPlacements.SpazerAttackTrailingPairList(projectile.Direction)
            : ProjectileTrailPlacements.List(GroupByCharge[held.Type.IsChargedBeam], held.Type.BeamCombination,
                projectile.Direction);

        // A missing placement list, a projectile with no animation or no shown frame, or no start
        // placement for that frame each mean nothing is added.
        if (placements is not { } list || GetTrailFrame(projectile) is not { } frame ||
            ProjectileTrailPlacements.Start(list, frame) is not { } start)
        {
            return;
        }

        // The origin is the projectile's whole position at spawn, and the sparkle offsets count
        // from it, so the trail stays where the shot appeared instead of following it.
        var trail = new SamusProjectileTrail(projectile.PicturedBeams, projectile.Position.Whole)
        {
            Left = { Offset = start.Left },
            Right = { Offset = start.Right }
        };

        // Each side gets its own player, so the two sparkles step, stop and end independently.
        StartSide(trail.Left, sparkles.Left);
        StartSide(trail.Right, sparkles.Right);

        this.Add(trail);
    }

    /// <summary>
    ///     Start one sparkle of a pair running its own animation.
    /// </summary>
    private static void StartSide(SamusProjectileTrailSide side, ProjectileTrailSegment segment)
    {
        side.Animation = ProjectileTrailSparkleAnimations.Start(segment);
    }

    /// <summary>
    ///     Which of the projectile's sheet frames its trail starts from: the one it is showing, if any.
    /// </summary>
    internal static SamusProjectileFrameId? GetTrailFrame(SamusProjectile projectile)
    {
        return projectile.Animation?.Shown;
    }

    /// <summary>
    ///     Move every trail up one frame's worth of life. A finished trail is removed, per pair: the two
    ///     sparkles spend their own animations independently.
    /// </summary>
    internal void Advance(bool timeIsFrozen)
    {
        // Both sides of every trail are stepped before anything is removed.
        foreach (var trail in this.trails)
        {
            AdvanceTrailSide(trail, timeIsFrozen, HorizontalDirection.Left);
            AdvanceTrailSide(trail, timeIsFrozen, HorizontalDirection.Right);
        }

        // Removal waits until after the loop, since changing a List while a foreach walks it
        // throws.
        this.trails.RemoveAll(trail => trail.IsFinished);
    }

    /// <summary>
    ///     Advance one sparkle one frame's worth of life: its animation steps, and its cues bring its
    ///     movements. A sparkle whose animation has stopped stays as it is; frozen time moves nothing, so
    ///     the sparkle only takes up its current offset for display.
    /// </summary>
    private static void AdvanceTrailSide(SamusProjectileTrail pair, bool timeIsFrozen, HorizontalDirection direction)
    {
        var side = direction is HorizontalDirection.Left ? pair.Left : pair.Right;

        // A side with no animation, or one already stopped, keeps its last displayed offset.
        if (side.Animation is not { HasStopped: false } player)
        {
            return;
        }

        if (timeIsFrozen is false)
        {
            // The cue decides which sparkle moves, not the side being stepped, so stepping the
            // left player could in principle move the right sparkle.
            player.Step(cue => Move(pair, cue));

            // A sparkle that stops on this step keeps its previous displayed offset.
            if (player.HasStopped)
            {
                return;
            }
        }

        // Still copied when time is frozen, so the displayed offset matches the stored offset even
        // when nothing moved.
        side.DisplayedOffset = side.Offset;
    }

    /// <summary>
    ///     Bring one sparkle's movement, off the animation's own cue.
    /// </summary>
    private static void Move(SamusProjectileTrail pair, ProjectileTrailCue cue)
    {
        // The Left or Right in the cue only picks the sparkle; any other cue value throws.
        var side = cue switch
        {
            ProjectileTrailCue.MoveLeftDown => pair.Left,
            ProjectileTrailCue.MoveRightDown => pair.Right,
            _ => throw new InvalidOperationException($"Undefined {nameof(ProjectileTrailCue)} {cue}.")
        };

        // One pixel down per cue, on the Y axis only; an ice sparkle gets 1 + 8 + 1 = 10 cues, so
        // it ends 10 pixels below where it started.
        side.Offset = side.Offset.WithY(side.Offset.Y + 1);
    }

    /// <summary>
    ///     Draw every trail, newest first.
    /// </summary>
    internal void Draw(SpriteFrameBuffer sprites, Position16<RoomPixels> cameraPosition, ProjectileDrawArtwork sheets)
    {
        Ensure.NotNull(sprites);

        // Each sparkle of a pair is drawn on its own, at its own position and frame. A sparkle with no
        // frame on show draws nothing this frame.
        for (var i = this.trails.Count - 1; i >= 0; i--)
        {
            // Within a pair, the left sparkle is added to the buffer before the right.
            DrawTrailSide(sprites, this.trails[i], cameraPosition, HorizontalDirection.Left, sheets);
            DrawTrailSide(sprites, this.trails[i], cameraPosition, HorizontalDirection.Right, sheets);
        }
    }

    /// <summary>
    ///     Draw one sparkle of a pair, if it has not ended and is showing a frame this frame.
    /// </summary>
    private static void DrawTrailSide(SpriteFrameBuffer sprites, SamusProjectileTrail pair,
        Position16<RoomPixels> cameraPosition, HorizontalDirection direction, ProjectileDrawArtwork sheets)
    {
        var side = direction is HorizontalDirection.Left ? pair.Left : pair.Right;

        // An ended side, or one showing no frame, adds nothing to the buffer.
        if (side.HasEnded is false && side.ShownPose is { } pose)
        {
            var screen = pair.PlaceOnScreen(side, cameraPosition);

            // The sheet comes from the beams stamped on the trail at spawn, not from the shot's or
            // Samus's current beams.
            sprites.Add(
                new SamusColouredDraw(new SpriteSource(SpriteSourceKind.SamusProjectileTrail),
                    sheets.SheetOf(pair.PicturedBeams).Frame(ProjectileSheetFrames.TrailFrame(pose)),
                    screen));
        }
    }
}
