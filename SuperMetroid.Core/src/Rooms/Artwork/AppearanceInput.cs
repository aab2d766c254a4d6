using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>One per-object value axis the renderer may ask a room appearance
/// state to resolve. <see cref="Token"/> names the axis in the save format;
/// <see cref="ValueIn"/> resolves its value out of a
/// <see cref="RoomAppearanceView"/>.</summary>
public abstract partial record AppearanceInput
{
    /// <summary>This input's stable save-format token, e.g.
    /// <c>"animation kraid-backdrop"</c>.</summary>
    public abstract string Token { get; }

    /// <summary>This input's resolved value out of a room's effective
    /// (palette-switched) state, or <c>"-"</c> when that state doesn't show
    /// its animation.</summary>
    internal abstract string ValueIn(RoomAppearanceView appearance);
}
