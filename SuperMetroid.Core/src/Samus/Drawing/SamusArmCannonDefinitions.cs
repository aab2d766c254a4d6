/*
 * Holds fixed arm cannon data, a constant count and a table mapping each HUD weapon to whether
 * selecting it opens the cover. The table is registered with the state graph so it can be referred
 * to by name.
 */
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.Core.Samus.Drawing;

internal static partial class SamusArmCannonDefinitions {
    internal const int StableSelectionUpdates = 2;

    internal static void __StateRegister(IStateGraphRegistry __registry) {
        // As with the cover records, everything is skipped when Begin returns false.
        if (!__registry.Begin(typeof(SamusArmCannonDefinitions))) return;
        __registry.Name(typeof(SamusArmCannonDefinitions), new StateGraphName("SuperMetroid.Core.Samus.Drawing.SamusArmCannonDefinitions"));
        // Registers the key enum and the table type before cataloging the table that uses them.
        __registry.Enum<HudItem>(new StateGraphName("SuperMetroid.Core.Samus.HudItem"), false);
        IdentityTable<HudItem, bool>.__StateRegister(__registry);
        __registry.Enum<HudItem>(new StateGraphName("SuperMetroid.Core.Samus.HudItem"), false);
        IdentityTable<HudItem, bool>.__StateRegister(__registry);
        // Catalogs OpensCover by name. The lambda returns the same static table instance on each
        // call.
        __registry.Catalog(typeof(SamusArmCannonDefinitions), new StateGraphName("SuperMetroid.Core.Samus.Drawing.SamusArmCannonDefinitions"), new StateGraphCatalogMember("OpensCover", () => OpensCover));
    }

    /// Whether selecting each weapon opens the cover: the missiles and the grapple
    /// beam, yes; the beams, power bomb, and X-ray, no.
    public static readonly IdentityTable<HudItem, bool> OpensCover =
        new(new Dictionary<HudItem, bool> {
            [HudItem.Missile] = true,
            [HudItem.SuperMissile] = true,
            [HudItem.Grapple] = true,
            [HudItem.Beam] = false,
            [HudItem.PowerBomb] = false,
            [HudItem.XRay] = false
        });

    /// <summary>
    /// Evaluated during static initialization, which marks this class with the catalog
    /// initializations.
    /// </summary>
    static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SamusArmCannonDefinitions));
}
