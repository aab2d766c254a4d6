/*
 * Packs four RGB5 palette step arrays into a Ceres Ridley Baby shade document by position, and
 * registers the class's full name with a state-graph registry.
 */
using System.IO;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses.Ridley;

/// <summary>Bit conversions for Ceres Ridley artwork.</summary>
public static partial class CeresBabyCartridgeShades
{
    /// <summary>Number of Baby shells on the power cartridge.</summary>
    public const int BabyShadeCount = 4;

    /// <summary>
    /// Assemble exactly the four processor-owned Baby palette steps.
    /// </summary>
    public static CeresBabyShadeColorsDocument FromSteps(PaletteRgb5[][] steps)
    {
        PaletteRgb5[] resting, horizontal, round, vertical;
        CeresBabyShadeColorsDocument document;
        var substitutes = Ensure.NotNull(steps, nameof(steps));
        // Only an array of exactly four steps is accepted; any other length, such as three or
        // five, goes to the else branch and raises InvalidDataException.
        if (substitutes is not null && substitutes.Length == BabyShadeCount)
        {
            // Position fixes meaning: index 0 is resting, 1 horizontal squish, 2 round, 3 vertical
            // squish, so callers must pass steps in that order.
            resting = substitutes[0];
            horizontal = substitutes[1];
            round = substitutes[2];
            vertical = substitutes[3];
            document = new()
            {
                Resting = resting,
                HorizontalSquish = horizontal,
                Round = round,
                VerticalSquish = vertical,
            };
        }
        else
        {
            throw new InvalidDataException(
                $"Ceres Ridley Baby requires {BabyShadeCount} colour steps.");
        }

        return document;
    }

    internal static void __StateRegister(SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // The name is registered only when Begin returns true; otherwise the method returns
        // without naming the type.
        if (!__registry.Begin(typeof(CeresBabyCartridgeShades)))
        {
            return;
        }

        __registry.Name(typeof(CeresBabyCartridgeShades), new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Bosses.Ridley.CeresBabyCartridgeShades", Array.Empty<Type>()));
    }
}
