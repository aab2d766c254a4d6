namespace SuperMetroid.Core.Assets;

/// <summary>
/// Marks a position in a frame buffer's draw order: the place right after a given draw, or the
/// start of the frame when the draw is <see langword="null"/>.
/// </summary>
/// <remarks>
/// A place is captured with <see cref="SpriteFrameBuffer.NextPlace"/> and handed to
/// <see cref="SpriteFrameBuffer.InsertAt"/>, which splices another buffer's draws in there.
/// </remarks>
/// <param name="After">The draw this place comes right after; <see langword="null"/> marks the start of the frame.</param>
public readonly partial record struct SpriteDrawPlace(SpriteDraw? After) : IStateGraphNode;
