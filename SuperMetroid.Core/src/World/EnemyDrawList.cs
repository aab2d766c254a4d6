/*
 * Turns the enemies queued during the update pass into sprite output in two later steps. Advance
 * builds one prepared draw for each queued enemy that has an occupant and a frame: it works out
 * the screen origin, adds any shake offset, picks the shading and checks that the frame has an
 * installed display. Draw, or its two halves, then publishes those records band by band, doing the
 * bands in front of Samus first, then the remaining bands, then the late draws. The reached flag
 * gates every side effect in Advance, and the queue stays filled until Clear is called.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Corpses;
using SuperMetroid.Core.Enemies.Drawing;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.World;
// Enemies are queued during the update pass, then prepared and drawn in later passes.
internal sealed partial class EnemyDrawList : IStateGraphNode
{
    /// <summary>
    /// Each entry draws after all stacking bands, in the order this list gives.
    /// </summary>
    private readonly IReadOnlyList<IEnemyLateDraw> _lateDraws;
    /// <summary>
    /// A glow's shade is added to an enemy's shading only when the enemy's sheet holds that shade.
    /// </summary>
    private readonly IReadOnlyList<ISharedColourGlow> _sharedGlows;
    private readonly EnemyFrameContext _frameContext;
    private readonly EnemyAnimationPlayer _animationPlayer;
    private readonly EnemyPresentation _presentation;
    private readonly EnemyRoomBinding _room;
    /// <summary>
    /// Told once for each reached queued entry, including entries later skipped for having no
    /// occupant or frame.
    /// </summary>
    private readonly PuyoCeilingTurnFromLastDraw _puyoCeilingTurn;

    private readonly partial record struct QueuedEnemy(RoomEnemyPlace Place, bool Reached, EnemyStacking Stacking);

    internal readonly partial record struct PreparedEnemyDraw(
        RoomEnemyPlace Place,
        RoomEnemyOccupant Occupant,
        Offset16<ScreenPixels> Origin,
        PictureShading Shading,
        EnemyFrameId Frame,
        bool Pictured,
        ActorDepth? Depth,
        EnemyStacking Stacking);

    /// <summary>
    /// Filled by Enqueue, read by Advance, emptied only by Clear; queue order is the draw order
    /// inside a stacking band.
    /// </summary>
    private readonly List<QueuedEnemy> _queued = new();

    internal EnemyDrawList(EnemyDrawListDependencies dependencies)
    {
        _lateDraws = dependencies.LateDraws;
        _sharedGlows = dependencies.SharedGlows;
        _frameContext = dependencies.FrameContext;
        _animationPlayer = dependencies.AnimationPlayer;
        _presentation = dependencies.Presentation;
        _room = dependencies.Room;
        _puyoCeilingTurn = dependencies.PuyoCeilingTurn;
    }

    internal void Clear() => _queued.Clear();

    /// <summary>
    /// Stacking is copied here, so changing the place's Stacking after enqueueing does not move
    /// this entry to another band.
    /// </summary>
    internal void Enqueue(RoomEnemyPlace enemy, bool reached)
        => _queued.Add(new QueuedEnemy(Ensure.NotNull(enemy, nameof(enemy)), reached, enemy.Stacking));

    // Screen placement, shake, shading and frame lookup for each queued enemy.
    internal IReadOnlyList<PreparedEnemyDraw> Advance(Position16<RoomPixels> camera)
    {
        var prepared = new List<PreparedEnemyDraw>();

        foreach ((RoomEnemyPlace place, bool reached, EnemyStacking stacking) in _queued)
        {
            // Placed before the occupant check so that every reached entry counts, whatever
            // happens to it afterwards.
            if (reached)
                _puyoCeilingTurn.EnemyDrawn();

            if (place.Occupant is not { } occupant)
                continue;

            // Only entities that implement the picture interface shift the origin; all others use
            // the place position plus DrawOffset.
            var picture = place.Entity as IPlacedEnemyPicture;
            Offset16<ScreenPixels> origin = ScreenConversions.RelativeToCamera(
                place.Position.Whole + place.DrawOffset
                    + (picture != null ? picture.PicturePlacement : Offset16<RoomPixels>.Zero),
                camera);

            // While the shake runs the body alternates one pixel left and right.
            if (reached && place.Shake.IsRunning)
            {
                // The phase of the place's own FrameCounter picks the side: the second half of
                // ShakeShiftsLeft moves the body one pixel left, any other frame one pixel right.
                origin += new Offset16<ScreenPixels>(
                    TowardDirection.Toward(1,
                        EnemyDrawPhaseDefinitions.ShakeShiftsLeft.IsInSecondHalfAt(place.FrameCounter)
                            ? HorizontalDirection.Left
                            : HorizontalDirection.Right),
                    0);
                // Counted only for reached entries, so an entry that is not reached keeps its
                // shake time.
                place.Shake.Count();
            }

            // Worked out before the frame check, so the shading code also runs for entries that
            // are skipped next.
            PictureShading shading = SelectCommonEnemyDrawShading(place, occupant.DefinitionId);

            if (place.Frame is not { } frame)
            {
                // A reached enemy with no frame is treated as a data error, while an unreached one
                // is quietly left out.
                if (reached)
                    throw new InvalidDataException($"Enemy {occupant.DefinitionId} draws before showing a frame.");
                continue;
            }

            EnemyFrameDisplays displays = _room.Session.FrameDisplays;
            // This check throws even for unreached entries. The shine value it returns becomes the
            // Pictured flag, which controls only the main sheet frame.
            if (!displays.TryGetDisplay(frame, out bool shine))
                throw new InvalidDataException(
                    $"Enemy {occupant.DefinitionId} frame {frame} has no installed presentation.");
            // Only reached entries advance the boss body frame.
            if (reached)
                EnemyAnimationPlayer.DrawBossBodyFrame(place, occupant, displays.GetDisplayFrame(frame));

            prepared.Add(new PreparedEnemyDraw(
                place, occupant, origin, shading, frame, shine,
                (place.Entity as IPlacedEnemyPicture)?.PictureDepth, stacking));
        }

        return prepared;
    }

    internal void Draw(IReadOnlyList<PreparedEnemyDraw> prepared, SpriteFrameBuffer sprites,
        Position16<RoomPixels> camera, SamusState samus)
    {
        // The front bands go out before the back bands and the late draws.
        DrawInFrontOfSamus(prepared, sprites, camera);
        DrawBehindSamus(prepared, sprites, camera, samus);
    }

    // The stacking bands in front of Samus, front to back.
    internal void DrawInFrontOfSamus(IReadOnlyList<PreparedEnemyDraw> prepared, SpriteFrameBuffer sprites,
        Position16<RoomPixels> camera)
    {
        Ensure.NotNull(prepared, nameof(prepared));
        Ensure.NotNull(sprites, nameof(sprites));

        // Walking FrontToBack and filtering keeps the order of FrontToBack, not the order of the
        // InFrontOfSamus set.
        foreach (EnemyStacking stacking in EnemyStackingOrder.FrontToBack)
            if (EnemyStackingOrder.InFrontOfSamus.Contains(stacking))
                PublishStanding(prepared, stacking, sprites, camera);
    }

    // All other standing pictures, then the enemies' own late draws.
    internal void DrawBehindSamus(IReadOnlyList<PreparedEnemyDraw> prepared, SpriteFrameBuffer sprites,
        Position16<RoomPixels> camera, SamusState samus)
    {
        Ensure.NotNull(prepared, nameof(prepared));
        Ensure.NotNull(sprites, nameof(sprites));

        foreach (EnemyStacking stacking in EnemyStackingOrder.FrontToBack)
            if (!EnemyStackingOrder.InFrontOfSamus.Contains(stacking))
                PublishStanding(prepared, stacking, sprites, camera);

        // Runs after both groups of bands have been published.
        foreach (IEnemyLateDraw late in _lateDraws)
            late.DrawAfterEnemies(sprites, camera, samus);
    }

    private void PublishStanding(IReadOnlyList<PreparedEnemyDraw> prepared, EnemyStacking stacking,
        SpriteFrameBuffer sprites, Position16<RoomPixels> camera)
    {
        foreach (PreparedEnemyDraw draw in prepared)
        {
            // Every band call scans the whole list, so each record is picked up by exactly one
            // band.
            if (draw.Stacking != stacking)
                continue;

            RoomEnemyPlace place = draw.Place;
            var source = new SpriteSource(SpriteSourceKind.Enemy);
            (place.Entity as IEnemyDrawHooks)?.DrawBeforeBody(sprites, camera);

            if (draw.Pictured)
                _presentation.PublishSheetFrame(
                    sprites,
                    source,
                    new EnemySheetDraw(
                        draw.Occupant.DefinitionId,
                        EnemySheetDefinitions.FrameName(draw.Frame),
                        draw.Origin)
                    {
                        Shading = draw.Shading,
                        RotRows = (place.Entity as IShowsCorpseRotRows)?.ShownRotRows,
                        Depth = draw.Depth,
                    });

            // A second picture is published even when Pictured is false, and it carries no Depth.
            if (place.Entity is IEnemySecondPicture second
                && second.SecondPictureOf(draw.Frame) is { } name)
                _presentation.PublishSheetFrame(
                    sprites,
                    source,
                    new EnemySheetDraw(draw.Occupant.DefinitionId, name, draw.Origin)
                    {
                        Shading = draw.Shading,
                        RotRows = (place.Entity as IShowsCorpseRotRows)?.ShownRotRows,
                    });
        }
    }

    // The entity's own shading if it gives one, else the hurt flash, else the frozen colours.
    private PictureShading SelectCommonEnemyDrawShading(RoomEnemyPlace place, EnemyDefinitionId enemy)
    {
        // An entity-supplied shading replaces everything below it, including the hurt flash and
        // freeze.
        if (place.Entity is IEnemyDrawHooks draw && draw.CommonDrawShading() is { } common)
            return common;

        PictureShading ownBase = OwnShading(place, enemy);

        // The blink follows the global enemy pass count, so every hurt enemy flashes in step.
        if (place.HurtFlash.IsRunning
            && EnemyDrawPhaseDefinitions.HurtFlashShown.IsInSecondHalfAt(_frameContext.EnemyPassCount))
            return ownBase.With(EnemyShades.HurtFlash);

        // The frozen colours hold steadily while 90 or more updates are left. Below that they
        // blink with the phase of UpdatesLeft; for example, 120 left shows them, while 40 left
        // depends on the phase.
        if (place.Freeze.IsRunning
            && (place.Freeze.UpdatesLeft >= 90
                || EnemyDrawPhaseDefinitions.FrozenColoursShown.IsInSecondHalfAt(place.Freeze.UpdatesLeft)))
            return ownBase.With(EnemyShades.Frozen);

        return ownBase;
    }

    // The placed shading plus every shared glow shade the enemy's sheet holds.
    private PictureShading OwnShading(RoomEnemyPlace place, EnemyDefinitionId enemy)
    {
        PictureShading shading = place.Shading;

        // The Contains check stops a shade from being added twice, and shared shades are added in
        // the order the glow list gives.
        foreach (ISharedColourGlow glow in _sharedGlows)
            if (glow.SharedShade is { } shared
                && !shading.Shades.Contains(shared)
                && _presentation.SheetHolds(enemy, shared))
                shading = shading.With(shared);

        return shading;
    }
}
