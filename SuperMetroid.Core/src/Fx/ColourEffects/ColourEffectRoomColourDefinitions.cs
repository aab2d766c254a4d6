/*
 * Holds RoomColours, an unordered set of 25 ColourEffectColours members, and registers the class,
 * its enum, the set type and a catalog entry with the state graph.
 */
using System;
using System.Collections.Immutable;

namespace SuperMetroid.Core.Fx.ColourEffects;

/// <summary>
/// Room colour groups as a set. As an ImmutableHashSet it holds each colour at most once and keeps
/// no order, unlike the written orders.
/// </summary>
internal static partial class ColourEffectRoomColourDefinitions
{
    /// <summary>
    /// This declaration has no initializer. Unlike ColourEffectListedOrders, it makes no
    /// StateGraphCatalogInitializations.Mark call.
    /// </summary>
    private static readonly bool __StateCatalogInitialized;

    #region State Graph Registration
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // A false result from Begin stops here, before the name or catalog entry is added.
        if (!__registry.Begin(typeof(ColourEffectRoomColourDefinitions))) return;
        __registry.Name(typeof(ColourEffectRoomColourDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectRoomColourDefinitions"));
        // Registers the element enum right before the ImmutableHashSet type that is built over it.
        __registry.Enum<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours"), false);
        // Takes no name; only the closed set type, the declared type of RoomColours, is passed.
        __registry.ImmutableHashSet<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours>();
        // The enum and set pair is registered a second time with the same arguments.
        __registry.Enum<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours"), false);
        __registry.ImmutableHashSet<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours>();
        // RoomColours is read through a lambda, so the catalog takes its value when read.
        __registry.Catalog(typeof(ColourEffectRoomColourDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectRoomColourDefinitions"),
            new global::SuperMetroid.Core.StateGraphCatalogMember("RoomColours", () => global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectRoomColourDefinitions.RoomColours));
    }
    #endregion

    /// <summary>
    /// ImmutableHashSet.Create drops a repeated argument without an error, unlike
    /// Ensure.EveryMemberOnce. Enumeration order need not follow the order written. Some Groups
    /// members between these, such as TourianShutters, are absent here.
    /// </summary>
    internal static ImmutableHashSet<ColourEffectColours> RoomColours { get; } = ImmutableHashSet.Create(
        ColourEffectColours.DraygonStatue,
        ColourEffectColours.KraidStatue,
        ColourEffectColours.RidleyStatue,
        ColourEffectColours.PhantoonStatue,
        ColourEffectColours.WreckedShipGreenLights,
        ColourEffectColours.LandingSiteLightning,
        ColourEffectColours.BrinstarBlueSpores,
        ColourEffectColours.BrinstarRedGlow,
        ColourEffectColours.Beacon,
        ColourEffectColours.NorfairHeatForeground,
        ColourEffectColours.NorfairGreenForeground,
        ColourEffectColours.NorfairPurpleForeground,
        ColourEffectColours.NorfairDarkForeground,
        ColourEffectColours.MaridiaSandPits,
        ColourEffectColours.MaridiaSandFalls,
        ColourEffectColours.MaridiaBackgroundWaterfalls,
        ColourEffectColours.TourianArkanoidBlocksAndOrbs,
        ColourEffectColours.TourianBackground,
        ColourEffectColours.TourianLevel,
        ColourEffectColours.OldTourianLevel,
        ColourEffectColours.OldTourianRailings,
        ColourEffectColours.OldTourianPanels,
        ColourEffectColours.UpperCrateriaLevel,
        ColourEffectColours.CrateriaEscapeLightning,
        ColourEffectColours.ParlorEscapeSky);
}
