namespace SuperMetroid.Core.Escape.Artwork;

/// <summary>
/// The installed key of each escape message: the prefix its typed-letter pictures are named under,
/// so Ceres's "A" is the picture "Ceres.Typed.A".
/// </summary>
internal static partial class EscapeTypewriterMessageIdKeys
{
    internal static InstalledKeys<EscapeTypewriterMessageId> Installed { get; } = new(new Dictionary<EscapeTypewriterMessageId, string>
    {
        [EscapeTypewriterMessageId.Ceres] = "Ceres.",
        [EscapeTypewriterMessageId.Zebes] = "Zebes.",
    });
}
