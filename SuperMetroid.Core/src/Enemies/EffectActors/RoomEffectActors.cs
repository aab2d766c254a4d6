/*
 * Keeps the room's effect actors in spawn order and pairs each with a place from the shared
 * EffectActorPlaces pool, if one is free. A spawn first forgets actors that have ended and frees
 * their places, so places come back on the next spawn rather than the moment an actor ends.
 * Stepping and EndAll reach every kept actor, ended ones included, while drawing visits only
 * active ones and draws a hit burst, a translucent actor's last picture, or an enemy frame. Each
 * drawn actor also reports its position against the camera to the Puyo ceiling-turn tracker.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Drawing;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.EffectActors;

/// <summary>
/// The room's effect actors. A spawn takes a free effect-actor place, if one
/// is left, and gives it back once the actor has ended. Actors step, end and
/// draw in spawn order.
/// </summary>
internal sealed partial class RoomEffectActors : IStateGraphNode
{
    private readonly EnemyPresentation _presentation;
    private readonly EffectActorPlaces _places;
    private readonly PuyoCeilingTurnFromLastDraw _puyoCeilingTurn;
    /// <summary>
    /// _objects keeps spawn order; _takenPlaces holds only actors that got a place, so an actor can
    /// be listed here without one.
    /// </summary>
    private readonly List<RoomEffectActor> _objects = new();
    private readonly Dictionary<RoomEffectActor, EffectActorPlaces.TakenPlace> _takenPlaces = new();

    internal RoomEffectActors(
        EnemyPresentation presentation,
        EffectActorPlaces places,
        PuyoCeilingTurnFromLastDraw puyoCeilingTurn)
    {
        _presentation = presentation;
        _places = places;
        _puyoCeilingTurn = puyoCeilingTurn;
    }

    internal IEnumerable<RoomEffectActor> Live => _objects.Where(static spawned => spawned.IsActive);

    internal RoomEffectActor SpawnRoomEffectActor(
        Position16<RoomPixels> position, RoomEffectActorKind kind, SpriteGraphics graphics = default)
    {
        // Runs before the Take below, so places freed by ended actors can go to this spawn.
        ForgetEnded();
        var spawned = new RoomEffectActor(kind, position, graphics);
        // When no place is free the actor still spawns, steps and draws; it just holds no place.
        if (_places.Take() is { } place) _takenPlaces.Add(spawned, place);
        _objects.Add(spawned);
        return spawned;
    }

    /// <summary>The place a spawn holds; an actor that got none holds none.</summary>
    internal EffectActorPlaces.TakenPlace? PlaceOf(RoomEffectActor spawned) =>
        _takenPlaces.GetValueOrDefault(Ensure.NotNull(spawned, nameof(spawned)));

    private void ForgetEnded()
    {
        foreach (var spawned in _objects)
        {
            // Remove doubles as the check that the actor held a place, so Free runs once for each
            // place and never for placeless actors.
            if (!spawned.IsActive && _takenPlaces.Remove(spawned, out var place)) _places.Free(place);
        }

        // Ended actors are dropped after the loop, because removing from _objects while iterating
        // over it would throw.
        _objects.RemoveAll(static spawned => !spawned.IsActive);
    }

    internal void StepRoomEffectActors()
    {
        foreach (var spawned in _objects) spawned.Step();
    }

    internal void EndAll()
    {
        foreach (var spawned in _objects) spawned.End();
    }

    internal void DrawRoomEffectActors(
        SpriteFrameBuffer sprites, Position16<RoomPixels> camera, SamusHitBurstArtwork hitBursts)
    {
        foreach (var spawned in Live)
        {
            var screen = ScreenConversions.RelativeToCamera(spawned.Position.Whole, camera);
            // Reported for each active actor before any frame is chosen, so actors that end up
            // drawing nothing are still counted.
            _puyoCeilingTurn.EffectActorDrawn(
                CameraPastRoomEdge.FromCamera(spawned.Position.Whole.X, camera.X),
                CameraPastRoomEdge.FromCamera(spawned.Position.Whole.Y, camera.Y));
            if (spawned.Frame.HitBurst is { } impactFlash)
            {
                // A shot's burst draws through the shot artwork.
                hitBursts.Draw(sprites, impactFlash, screen);
            }
            else if (spawned.IsTranslucent)
            {
                // Translucent actors show the last frame they pictured.
                if (spawned.LastPictured is { } pictured)
                {
                    // Draws the stored earlier frame rather than the current one; a translucent
                    // actor with no earlier picture draws nothing.
                    _presentation.PublishSpawnedFrame(
                        sprites, new SpriteSource(SpriteSourceKind.RoomEffectActor),
                        EnemySheetDefinitions.EffectActorFrameName(pictured), screen, spawned.Graphics,
                        null, ActorLayering.InDrawOrder, true);
                }
            }
            else if (spawned.Frame.EnemyFrame is { } frame && !CommonEnemyEmptyFrames.DrawsNothing(frame))
            {
                // Reached only for frames outside the empty list, so an actor on PointAtOrigin
                // draws nothing here.
                _presentation.PublishSpawnedFrame(
                    sprites, new SpriteSource(SpriteSourceKind.RoomEffectActor),
                    EnemySheetDefinitions.EffectActorFrameName(frame), screen, spawned.Graphics);
            }
        }
    }
}
