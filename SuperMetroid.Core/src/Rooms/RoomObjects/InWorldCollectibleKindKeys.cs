/*
 * Maps each of the 21 collectible kinds listed here to a string key, used by the collectible-kind
 * JSON converter. Each key is the enum member's own name through nameof, so MissileTank has the
 * key "MissileTank". Renaming a member changes its key, and with it any stored text that uses the
 * old key. Registration names the type, describes the enum and the keys type, and publishes
 * Installed as a catalogue member.
 */
using System;
using System.Collections.Generic;

#pragma warning disable S1104 // Public State Graph metadata fields must be writable by the restore lane.

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Installed keys for <see cref="InWorldCollectibleKind" />.</summary>
internal static partial class InWorldCollectibleKindKeys
{
    /// <summary>The installed key of each collectible kind.</summary>
    internal static InstalledKeys<InWorldCollectibleKind> Installed { get; } = new(
        new Dictionary<InWorldCollectibleKind, string>
        {
            [InWorldCollectibleKind.EnergyTank] = nameof(InWorldCollectibleKind.EnergyTank),
            [InWorldCollectibleKind.MissileTank] = nameof(InWorldCollectibleKind.MissileTank),
            [InWorldCollectibleKind.SuperMissileTank] = nameof(InWorldCollectibleKind.SuperMissileTank),
            [InWorldCollectibleKind.PowerBombTank] = nameof(InWorldCollectibleKind.PowerBombTank),
            [InWorldCollectibleKind.Bombs] = nameof(InWorldCollectibleKind.Bombs),
            [InWorldCollectibleKind.ChargeBeam] = nameof(InWorldCollectibleKind.ChargeBeam),
            [InWorldCollectibleKind.IceBeam] = nameof(InWorldCollectibleKind.IceBeam),
            [InWorldCollectibleKind.HiJumpBoots] = nameof(InWorldCollectibleKind.HiJumpBoots),
            [InWorldCollectibleKind.SpeedBooster] = nameof(InWorldCollectibleKind.SpeedBooster),
            [InWorldCollectibleKind.WaveBeam] = nameof(InWorldCollectibleKind.WaveBeam),
            [InWorldCollectibleKind.SpazerBeam] = nameof(InWorldCollectibleKind.SpazerBeam),
            [InWorldCollectibleKind.SpringBall] = nameof(InWorldCollectibleKind.SpringBall),
            [InWorldCollectibleKind.VariaSuit] = nameof(InWorldCollectibleKind.VariaSuit),
            [InWorldCollectibleKind.GravitySuit] = nameof(InWorldCollectibleKind.GravitySuit),
            [InWorldCollectibleKind.XrayScope] = nameof(InWorldCollectibleKind.XrayScope),
            [InWorldCollectibleKind.PlasmaBeam] = nameof(InWorldCollectibleKind.PlasmaBeam),
            [InWorldCollectibleKind.GrappleBeam] = nameof(InWorldCollectibleKind.GrappleBeam),
            [InWorldCollectibleKind.SpaceJump] = nameof(InWorldCollectibleKind.SpaceJump),
            [InWorldCollectibleKind.ScrewAttack] = nameof(InWorldCollectibleKind.ScrewAttack),
            [InWorldCollectibleKind.MorphBall] = nameof(InWorldCollectibleKind.MorphBall),
            [InWorldCollectibleKind.ReserveTank] = nameof(InWorldCollectibleKind.ReserveTank),
        });

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(InWorldCollectibleKindKeys)))
        {
            return;
        }

        __registry.Name(typeof(InWorldCollectibleKindKeys), new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKindKeys", Array.Empty<Type>()));
        __registry.Enum<InWorldCollectibleKind>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKind", Array.Empty<Type>()), false);
        InstalledKeys<InWorldCollectibleKind>.__StateRegister(__registry);
        __registry.Enum<InWorldCollectibleKind>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKind", Array.Empty<Type>()), false);
        InstalledKeys<InWorldCollectibleKind>.__StateRegister(__registry);
        // The lambda reads Installed when the catalogue asks for it, not when registration runs.
        __registry.Catalog(typeof(InWorldCollectibleKindKeys), new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKindKeys", Array.Empty<Type>()), new StateGraphCatalogMember[]{new StateGraphCatalogMember("Installed", () => Installed)});
    }

    /// <summary>
    /// Static initialisers run in textual order, so Installed is already built when Mark is called
    /// with this type.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(InWorldCollectibleKindKeys));
}
