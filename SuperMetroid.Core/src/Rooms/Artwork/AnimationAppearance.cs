using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>One animation's <em>current</em> frame as an appearance input.
/// <see cref="ValueIn"/> reads the frame the room's effective state shows for
/// <see cref="Animation"/>.</summary>
public sealed partial record AnimationAppearance(ArtworkAnimation Animation) : AppearanceInput
{
    // A frame's value is its name.
    public static string ValueOf(ArtworkFrame frame) => frame.Name;

    /// <summary>
    /// A room whose effective state doesn't show this animation yields "-" instead of a frame name,
    /// so every animation resolves to some value.
    /// </summary>
    internal override string ValueIn(RoomAppearanceView appearance) =>
        appearance.Frames.TryShown(Animation, out var frame) ? ValueOf(frame) : "-";

    // The token is the animation prefix followed by the animation's name.
    public override string Token { get; } = AppearanceInputTokens.AnimationPrefix + Animation.Name;
}
