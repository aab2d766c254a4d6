using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Rendering;

/// <summary>
/// Drawing constants for the X-ray scope's blended room: the grey the room washes toward, the
/// tint that leaves the room untouched, and the backdrop shown behind the beam.
/// </summary>
internal static partial class XrayWindowRenderDefinitions
{
    /// <summary>
    /// The grey a room washes toward while the scope is out: level 7 on each channel, so a
    /// fireflea shade from level 8 up outshines it.
    /// </summary>
    internal static readonly FadeLevelColour RevealTint = FadeLevelColour.Grey(7);

    /// <summary>
    /// No tint: level 0 on each channel, so the blend neither adds nor subtracts anything.
    /// </summary>
    internal static readonly FadeLevelColour NoTint = FadeLevelColour.Grey(0);

    /// <summary>
    /// The backdrop colour while the beam shows: a dark grey, level 3 on each channel.
    /// </summary>
    internal static readonly RgbColor ActiveBackdrop = FadeLevelColour.Grey(3).ToColour();
}
