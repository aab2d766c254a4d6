/*
 * Holds Samus palette data read from an installed ROM and turns it into immutable colour sets.
 * Each class checks the shape of the arrays it is given and copies them when it is built, so later
 * changes to the caller's arrays do not reach it. ToColours walks a fixed order of families, the
 * suits in SamusSuitListLayout.Order and phases, and builds immutable arrays in that order. The
 * charge colours hold a Hyper Beam colours object and convert it together with their own banks.
 */
using SuperMetroid.AssetExtraction.Samus.Artwork;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// The full-body cycle palettes of an installed ROM, one for each cycle
/// family, Samus suit and phase.
/// </summary>
public sealed partial class InstalledSamusFullBodyCycleColors
    : IStateGraphNode
{
    /// <summary>
    /// Keyed by shade, and every stored array has exactly 16 colours; the arrays are private clones
    /// of the ones passed in.
    /// </summary>
    internal readonly Dictionary<SamusFullBodyCycleShade, RgbColor[]> palettes;

    internal InstalledSamusFullBodyCycleColors(
        IReadOnlyDictionary<SamusFullBodyCycleShade, RgbColor[]> palettes)
    {
        // Only the count is checked here; whether the keys are the ones ToColours asks for is
        // found out only when ToColours runs.
        if (palettes.Count != 48)
        {
            throw new InvalidDataException(
                "Samus full-body cycle colors require 48 palettes.");
        }

        Dictionary<SamusFullBodyCycleShade, RgbColor[]> copy = [];
        foreach ((SamusFullBodyCycleShade shade, RgbColor[]? palette) in palettes)
        {
            if (palette is null || palette.Length != 16)
            {
                throw new InvalidDataException(
                    $"Samus full-body cycle palette {shade} requires 16 colors.");
            }
            // Cloning means later writes to the caller's array cannot change the stored palette.
            copy.Add(shade, (RgbColor[])palette.Clone());
        }
        this.palettes = copy;
    }

    public SamusFullBodyCycleColours ToColours()
    {
        Dictionary<SamusFullBodyCycleShade, ImmutableArray<RgbColor>> colours = [];
        foreach (SamusFullBodyCycleFamily family
            in Enum.GetValues<SamusFullBodyCycleFamily>())
        {
            foreach (SamusSuit suit in SamusSuitListLayout.Order)
            {
                for (int phase = 0; phase < 4; phase++)
                {
                    SamusFullBodyCycleShade shade = new(family, suit, phase);
                    // Any family, suit in SamusSuitListLayout.Order and phase from 0 to 3 with no
                    // stored palette throws here, and stored palettes whose shade the loops never
                    // build are left out of the result.
                    colours.Add(shade, palettes.TryGetValue(shade, out RgbColor[]? palette)
                        ? [.. palette]
                        : throw new InvalidDataException(
                            $"Samus full-body cycle palette {shade} is not installed."));
                }
            }
        }
        return new SamusFullBodyCycleColours(colours);
    }
}

/// <summary>
/// The charged-beam and pseudo-Screw colors, one six-phase bank per Samus suit,
/// together with the Hyper Beam colors.
/// </summary>
public sealed partial class InstalledSamusChargeColors : IStateGraphNode
{
    private readonly Dictionary<SamusSuit, RgbColor[][]> chargedBeam;
    private readonly Dictionary<SamusSuit, RgbColor[][]> pseudoScrew;
    private readonly InstalledSamusHyperBeamColors hyperShot;

    internal InstalledSamusChargeColors(
        Dictionary<SamusSuit, RgbColor[][]> chargedBeam,
        Dictionary<SamusSuit, RgbColor[][]> pseudoScrew,
        InstalledSamusHyperBeamColors hyperShot)
    {
        // Complete checks each bank and deep-copies it, so neither field shares arrays with the
        // caller.
        this.chargedBeam = Complete(chargedBeam, "charged beam");
        this.pseudoScrew = Complete(pseudoScrew, "pseudo-Screw");
        this.hyperShot = hyperShot;
    }

    public SamusChargeColours ToColours()
    {
        Dictionary<SamusChargeShade, ImmutableArray<RgbColor>> colours = [];
        foreach (SamusSuit suit in SamusSuitListLayout.Order)
        {
            // Both kinds use the same phase index, so each suit adds twelve entries: six
            // charged-beam and six pseudo-Screw.
            for (int phase = 0; phase < 6; phase++)
            {
                colours.Add(
                    new SamusChargeShade(SamusChargeKind.ChargedBeam, suit, phase),
                    [.. chargedBeam[suit][phase]]);
                colours.Add(
                    new SamusChargeShade(SamusChargeKind.PseudoScrew, suit, phase),
                    [.. pseudoScrew[suit][phase]]);
            }
        }
        // The Hyper Beam colours are converted again on every call, next to the charge banks.
        return new SamusChargeColours(colours, hyperShot.ToColours());
    }

    private static Dictionary<SamusSuit, RgbColor[][]> Complete(
        Dictionary<SamusSuit, RgbColor[][]> rows, string name)
    {
        Dictionary<SamusSuit, RgbColor[][]> completed = [];
        foreach (SamusSuit suit in SamusSuitListLayout.Order)
        {
            // Suits are checked in SamusSuitListLayout.Order, so the first missing suit in that
            // order is the one reported.
            if (!rows.TryGetValue(suit, out RgbColor[][]? suitRows))
            {
                throw new InvalidDataException($"{name} requires the {suit} suit's phases.");
            }

            RgbColor[][] suitPhases = suitRows;
            if (suitPhases.Length != 6)
            {
                throw new InvalidDataException(
                    $"{name} suit {suit} requires 6 phases.");
            }

            // A new outer array filled with cloned rows keeps the result independent of the
            // caller's jagged array.
            completed[suit] = new RgbColor[suitPhases.Length][];
            for (int phase = 0; phase < suitPhases.Length; phase++)
            {
                if (suitPhases[phase].Length != 16)
                {
                    throw new InvalidDataException(
                        $"{name} suit {suit}, phase {phase} requires 16 colors.");
                }
                completed[suit][phase] = (RgbColor[])suitPhases[phase].Clone();
            }
        }

        // Every key in completed also comes from rows, so rows can only hold more entries if it
        // has a key outside SamusSuitListLayout.Order; for example, all listed suits plus one
        // other gives counts that differ by one, and this throws.
        if (rows.Count != completed.Count)
        {
            throw new InvalidDataException(
                $"{name} holds rows for a suit Samus does not wear.");
        }
        return completed;
    }
}

/// <summary>
/// The ten frames of one ROM's Samus Hyper Beam colors.
/// </summary>
public sealed partial class InstalledSamusHyperBeamColors : IStateGraphNode
{
    internal readonly RgbColor[][] frames;

    internal InstalledSamusHyperBeamColors(RgbColor[][] frames)
    {
        // The frames are checked against SamusHyperBeamColorFormat.Shape before anything is
        // copied, so a rejected input leaves no object.
        if (!SamusHyperBeamColorFormat.Shape.Fits(frames))
        {
            throw new InvalidDataException(
                "Samus Hyper Beam colors require ten frames of sixteen colors.");
        }
        // Each frame is cloned into a new outer array, so the caller keeps no reference to the
        // stored frames.
        this.frames = [.. frames.Select(frame => (RgbColor[])frame.Clone())];
    }

    /// <summary>
    /// Each call builds a new immutable copy of the ten frames, in stored order.
    /// </summary>
    public SamusHyperBeamColours ToColours() => new(
        [.. frames.Select(frame => frame.ToImmutableArray())]);
}
