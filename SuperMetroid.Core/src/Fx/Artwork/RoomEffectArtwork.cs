using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Fx.Artwork;

/// <summary>
/// A room effect's graphics, carried by one of its derived kinds.
/// </summary>
public abstract partial record RoomEffectArtwork
{
}
