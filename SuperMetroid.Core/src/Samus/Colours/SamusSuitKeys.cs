/*
 * Holds one table that pairs each of the three suits with its key string.
 */
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Samus.Colours;

internal static partial class SamusSuitKeys
{
    /// <summary>
    /// These strings match the suit keys that SamusShades appends to shade names.
    /// </summary>
    internal static InstalledKeys<SamusSuit> Installed { get; } = new(new Dictionary<SamusSuit, string>
    {
        [SamusSuit.Power] = "Power",
        [SamusSuit.Varia] = "Varia",
        [SamusSuit.Gravity] = "Gravity",
    });
}
