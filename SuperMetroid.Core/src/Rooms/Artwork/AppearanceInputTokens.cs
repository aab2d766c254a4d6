namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>The pieces of each <see cref="AppearanceInput"/>'s save-format token:
/// <see cref="AnimationAppearance.Token"/> is <see cref="AnimationPrefix"/>
/// followed by the animation's name.</summary>
public static partial class AppearanceInputTokens
{
    /// <summary>The name of the Kraid backdrop animation.</summary>
    internal const string KraidBackdrop = "kraid-backdrop";
    /// <summary>The prefix <see cref="AnimationAppearance.Token"/> puts before the
    /// animation's name.</summary>
    internal const string AnimationPrefix = "animation ";
    /// <summary>The prefix of an encounter look's token.</summary>
    internal const string EncounterLookPrefix = "look ";
}
