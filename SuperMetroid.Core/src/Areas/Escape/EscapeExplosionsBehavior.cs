using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Escape;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Escape;

internal sealed partial class EscapeExplosionsBehavior(
    EnemyAudioQueue audio,
    RoomEffectActors effectActors) : IStateGraphNode
{
    /// <summary>
    /// Spawns one escape explosion. A named draw picks the sprite kind and
    /// queues its sound effect, if it has one; otherwise the given kind is used.
    /// </summary>
    public void SpawnEscapeExplosion(
        Position16<RoomPixels> position,
        int random,
        RoomEffectActorKind kindLeftOpen)
    {
        // Fallback sprite kind, used only when the draw does not yield a named explosion.
        var kind = kindLeftOpen;
        if (ZebesEscapeExplosionDefinitions.Draw.Choose(random) is
            ZebesEscapeExplosionDraw.Named named)
        {
            var explosion = named.Explosion;
            kind = explosion.SpriteKind;
            if (explosion.SoundEffect is { } sound)
            {
                audio.QueueEnemySound(sound, SoundRequestPriority.Normal);
            }
        }

        // Spawns on every call; a sound is queued only for a named draw that carries one.
        effectActors.SpawnRoomEffectActor(position, kind, SpriteGraphics.SharedStandard);
    }
}
