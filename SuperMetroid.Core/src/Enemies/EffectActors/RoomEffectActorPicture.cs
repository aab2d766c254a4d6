using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.Core.Enemies.EffectActors;

/// <summary>
/// What a room effect piece is drawn as: either a frame from the enemy sheet or a hit burst from
/// the Samus sheet.
/// </summary>
internal readonly partial record struct RoomEffectActorPicture : IStateGraphNode
{
    // Held as one of the two picture kinds below.
    readonly Picture picture;

    /// <summary>
    /// Private so a picture comes only from the two factories. A default instance holds no picture,
    /// so EnemyFrame and HitBurst both read null.
    /// </summary>
    private RoomEffectActorPicture(Picture picture) => this.picture = picture;

    /// <summary>Enemy effects are drawn from the enemy sheet.</summary>
    internal EnemyFrameId? EnemyFrame => picture is EnemySheetPicture { Frame: var frame } ? frame : null;
    /// <summary>Melee/beam effects are drawn from the Samus sheet (hit burst today).</summary>
    internal ProjectileSpriteId? HitBurst => picture is HitBurstPicture { Sprite: var sprite } ? sprite : null;

    internal static RoomEffectActorPicture OfEnemyFrame(EnemyFrameId frame) => new(new EnemySheetPicture(frame));
    internal static RoomEffectActorPicture OfHitBurst(ProjectileSpriteId sprite) => new(new HitBurstPicture(sprite));

    /// <summary>
    /// Records compare by value, so pictures of the same kind and id are equal, and the struct's
    /// generated equality follows from that.
    /// </summary>
    private abstract partial record Picture;

    private sealed partial record EnemySheetPicture(EnemyFrameId Frame) : Picture;

    private sealed partial record HitBurstPicture(ProjectileSpriteId Sprite) : Picture;
}
