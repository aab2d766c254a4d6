/*
 * Builds the eight Draygon health bands once, each 750 below the last, from 0x1482 (5250) down to
 * zero. It lists them highest first for DraygonHealthBand.Of, which returns the first band the
 * health reaches. Registration names the type and exposes every band and the list as catalog
 * members, each read through a lambda.
 */
#nullable enable

namespace SuperMetroid.Core.Bosses.Draygon;

using global::System;
using global::System.Collections.Generic;
using global::System.Linq;

/// <summary>The public Draygon health thresholds in original comparison order.</summary>
public static partial class DraygonHealthBandDefinitions
{
    /// <summary>
    /// Set by a static initializer, so Mark runs for this type when its static fields are first set
    /// up.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(DraygonHealthBandDefinitions));

    /// <summary>The original first threshold; only health at or above this keeps the uninjured band motion.</summary>
    public static DraygonHealthBand Unhurt { get; } = new DraygonHealthBand(0x1482, "unhurt");

    public static DraygonHealthBand BelowSevenEighths { get; } = new DraygonHealthBand(0x1194, "below-seven-eighths");

    public static DraygonHealthBand BelowThreeQuarters { get; } = new DraygonHealthBand(0x0EA6, "below-three-quarters");

    public static DraygonHealthBand BelowFiveEighths { get; } = new DraygonHealthBand(0x0BB8, "below-five-eighths");

    public static DraygonHealthBand BelowHalf { get; } = new DraygonHealthBand(0x08CA, "below-half");

    public static DraygonHealthBand BelowThreeEighths { get; } = new DraygonHealthBand(0x05DC, "below-three-eighths");

    public static DraygonHealthBand BelowQuarter { get; } = new DraygonHealthBand(0x02EE, "below-quarter");

    /// <summary>
    /// The zero floor lets every health of zero or more find a band. The bands must stay declared
    /// above HighestFirst: static initializers run in text order, so a band declared after the list
    /// would enter it as null.
    /// </summary>
    public static DraygonHealthBand BelowEighth { get; } = new DraygonHealthBand(0x0000, "below-eighth");

    /// <summary>All health thresholds from the full-health bound downward.</summary>
    public static IReadOnlyList<DraygonHealthBand> HighestFirst { get; } =
    [
        Unhurt, BelowSevenEighths, BelowThreeQuarters, BelowFiveEighths,
        BelowHalf, BelowThreeEighths, BelowQuarter, BelowEighth,
    ];

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(DraygonHealthBandDefinitions))) return;
        __registry.Name(typeof(DraygonHealthBandDefinitions), new StateGraphName("SuperMetroid.Core.Bosses.Draygon.DraygonHealthBandDefinitions"));
        __registry.Sequence<DraygonHealthBand>();
        __registry.Sequence<DraygonHealthBand>();
        // Catalog members are listed by name in alphabetical order, and each lambda reads its
        // value only when called.
        __registry.Catalog(typeof(DraygonHealthBandDefinitions), new StateGraphName("SuperMetroid.Core.Bosses.Draygon.DraygonHealthBandDefinitions"), new StateGraphCatalogMember("BelowEighth", () => BelowEighth), new StateGraphCatalogMember("BelowFiveEighths", () => BelowFiveEighths), new StateGraphCatalogMember("BelowHalf", () => BelowHalf), new StateGraphCatalogMember("BelowQuarter", () => BelowQuarter), new StateGraphCatalogMember("BelowSevenEighths", () => BelowSevenEighths), new StateGraphCatalogMember("BelowThreeEighths", () => BelowThreeEighths), new StateGraphCatalogMember("BelowThreeQuarters", () => BelowThreeQuarters), new StateGraphCatalogMember("HighestFirst", () => HighestFirst), new StateGraphCatalogMember("Unhurt", () => Unhurt));
    }
}
