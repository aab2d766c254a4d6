/*
 * Lists the graphics a Torizo can show and maps each one to the lowercase text key that TorizoLook
 * builds its Key from.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>
/// The graphic a Torizo is shown with.
/// </summary>
public enum TorizoLookKind
{
    BombStatue,

    GoldenInitial,

    Normal,

    Golden,

    White,

    Black,

    /// <summary>
    /// A look of this kind must carry a band, or TorizoLook.Key throws; any look that has a band
    /// reports this kind's key.
    /// </summary>
    GoldenHealth,

    Mini,
}

/// <summary>Key definitions for Torizo's looks.</summary>
internal static partial class TorizoLookKindKeys
{
    /// <summary>
    /// Holds one key per enum member; TorizoLook joins golden-health to a band's key with a hyphen.
    /// </summary>
    internal static InstalledKeys<TorizoLookKind> Installed { get; } = new(
        new Dictionary<TorizoLookKind, string>
        {
            [TorizoLookKind.BombStatue] = "bombstatue",
            [TorizoLookKind.GoldenInitial] = "goldeninitial",
            [TorizoLookKind.Normal] = "normal",
            [TorizoLookKind.Golden] = "golden",
            [TorizoLookKind.White] = "white",
            [TorizoLookKind.Black] = "black",
            [TorizoLookKind.GoldenHealth] = "golden-health",
            [TorizoLookKind.Mini] = "mini",
        });
}
