namespace SuperMetroid.Core.Hud;

/// <summary>Frame-name key vocabulary for the HUD's icon cover.</summary>
internal static partial class HudIconCoverKeys
{
    /// <summary>
    /// The frame-name vocabulary for the icon cover, exhaustive over
    /// <see cref="HudIconCover"/>.
    /// </summary>
    internal static InstalledKeys<HudIconCover> Installed { get; } = new(new Dictionary<HudIconCover, string>
    {
        [HudIconCover.Template] = nameof(HudIconCover.Template),
        [HudIconCover.Icon] = nameof(HudIconCover.Icon),
    });
}
