/*
 * Pairs an enum actor role with two integer operands as an immutable value record.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

internal readonly record struct
    CinematicPlacementImmediates<TRole>(
        TRole Role,
        int FirstOperand,
        int SecondOperand
    )
    where TRole : struct, Enum;
