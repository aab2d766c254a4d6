/*
 * Maps each TourianAccessDraw shape to a fixed string key through an InstalledKeys table built
 * once from a dictionary. The registration method describes the class, its enum and the table's
 * generic type to a state-graph registry.
 */
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Areas.Tourian;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// The installed draw-key table for <see cref="TourianAccessDraw"/>: the
/// per-shape identity keys (<c>crumble-empty-row</c> for
/// <see cref="TourianAccessDraw.EmptyRow"/>, <c>clear-six-rows</c> for
/// <see cref="TourianAccessDraw.Clear"/>).
/// </summary>
internal static partial class TourianAccessDrawKeys
{
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method returns before naming the class or registering
        // anything else.
        if (!__registry.Begin(typeof(global::SuperMetroid.AssetExtraction.Rooms.TourianAccessDrawKeys)))
        {
            return;
        }
        __registry.Name(typeof(global::SuperMetroid.AssetExtraction.Rooms.TourianAccessDrawKeys), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Rooms.TourianAccessDrawKeys"));
        // The enum is registered under its full namespace-qualified name.
        __registry.Enum<global::SuperMetroid.Core.Areas.Tourian.TourianAccessDraw>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Areas.Tourian.TourianAccessDraw"), false);
        // The generic key-table type registers itself for this enum, so the Installed property's
        // type is described too.
        global::SuperMetroid.Core.InstalledKeys<global::SuperMetroid.Core.Areas.Tourian.TourianAccessDraw>.__StateRegister(__registry);
    }

    /// <summary>
    /// The draw-shape key table (<c>crumble-empty-row</c> ..).
    /// </summary>
    internal static InstalledKeys<TourianAccessDraw> Installed { get; } =
        new(new Dictionary<TourianAccessDraw, string>
        {
            [TourianAccessDraw.EmptyRow] = "crumble-empty-row",
            [TourianAccessDraw.Clear] = "clear-six-rows",
        });
}
