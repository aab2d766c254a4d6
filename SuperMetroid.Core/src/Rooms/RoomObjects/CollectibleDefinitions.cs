/*
 * Maps each in-world collectible kind to one immutable-looking record holding its grant, statue
 * message, pickup consequence and picture source, so code that handles a pickup can get all four
 * from a single lookup by kind. The record's positional values are fixed at construction, and
 * LavaRisingPlacements defaults to a fresh empty set for each instance unless an initializer
 * replaces it, as only the speed booster entry does, with the chozo orb presentation. The static
 * Items table is built once, when the class is first used, and callers reach definitions only
 * through it. The suits carry a suit-transform consequence, the five beams one that shows equipped
 * beams, and the rest carry none.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

using SuperMetroid.Core.Progression;

/// <summary>
/// One authored collectible kind: what the item grants, how the game explains
/// it, what its pickup consequence is, and whether its picture comes from the
/// item table entry above it or the pickup's own record. This is the single
/// owner of what picking the item up means -- every authored placement that
/// names a kind, in as many rooms as mention it, shares this one answer, so an
/// item never has a position-specific fact.
/// </summary>
/// <param name="Grant">What collecting the item grants.</param>
/// <param name="Message">The chozo statue message that explains it.</param>
/// <param name="Consequence">The kind's pickup consequence.</param>
/// <param name="Picture">Where the item table finds its picture.</param>
internal sealed partial record CollectibleDefinition(
    CollectibleGrant Grant,
    GameplayMessageId Message,
    CollectiblePickupConsequence Consequence,
    CollectiblePictureSource Picture) {
    /// <summary>
    /// The presentations of this kind that take part in the rising-lava
    /// sequence; empty for kinds that have none.
    /// </summary>
    internal IReadOnlySet<CollectiblePresentation> LavaRisingPlacements { get; init; } =
        new HashSet<CollectiblePresentation>();
}

/// <summary>
/// The definition of every in-world collectible kind.
/// </summary>
internal static partial class CollectibleDefinitions {
    /// <summary>
    /// The table holds twenty-one kinds, and looking up a kind that is absent with the indexer
    /// throws KeyNotFoundException, so a new InWorldCollectibleKind member needs an entry here
    /// before any pickup of it is resolved. Because this is an indexer initializer, a kind written
    /// twice keeps its last definition without error. Energy and reserve tanks pass a literal 100,
    /// while the missile, super missile and power bomb tanks take their amounts from
    /// CollectibleCapacityDefinitions. Those four ammo and energy tanks draw from SharedTankBlocks,
    /// but the reserve tank uses OwnPicture. Beam grants pass a second flag of None except Spazer
    /// and Plasma, which each name the other.
    /// </summary>
    internal static IReadOnlyDictionary<InWorldCollectibleKind, CollectibleDefinition> Items { get; } =
        new Dictionary<InWorldCollectibleKind, CollectibleDefinition> {
            [InWorldCollectibleKind.EnergyTank] = new CollectibleDefinition(
                CollectibleGrant.EnergyTank(100),
                GameplayMessageId.EnergyTank,
                CollectiblePickupConsequence.Nothing,
                CollectiblePictureSource.SharedTankBlocks),
            [InWorldCollectibleKind.MissileTank] = new CollectibleDefinition(
                CollectibleGrant.MissileTank(CollectibleCapacityDefinitions.MissileTankMissiles),
                GameplayMessageId.MissileTank,
                CollectiblePickupConsequence.Nothing,
                CollectiblePictureSource.SharedTankBlocks),
            [InWorldCollectibleKind.SuperMissileTank] = new CollectibleDefinition(
                CollectibleGrant.SuperMissileTank(CollectibleCapacityDefinitions.SuperMissileTankSuperMissiles),
                GameplayMessageId.SuperMissileTank,
                CollectiblePickupConsequence.Nothing,
                CollectiblePictureSource.SharedTankBlocks),
            [InWorldCollectibleKind.PowerBombTank] = new CollectibleDefinition(
                CollectibleGrant.PowerBombTank(CollectibleCapacityDefinitions.PowerBombTankPowerBombs),
                GameplayMessageId.PowerBombTank,
                CollectiblePickupConsequence.Nothing,
                CollectiblePictureSource.SharedTankBlocks),
            [InWorldCollectibleKind.ReserveTank] = new CollectibleDefinition(
                CollectibleGrant.ReserveTank(100),
                GameplayMessageId.ReserveTank,
                CollectiblePickupConsequence.Nothing,
                CollectiblePictureSource.OwnPicture),
            [InWorldCollectibleKind.Bombs] = new CollectibleDefinition(
                CollectibleGrant.Equipment(SamusEquipmentFlags.Bombs),
                GameplayMessageId.Bombs,
                CollectiblePickupConsequence.Nothing,
                CollectiblePictureSource.OwnPicture),
            [InWorldCollectibleKind.HiJumpBoots] = new CollectibleDefinition(
                CollectibleGrant.Equipment(SamusEquipmentFlags.HiJumpBoots),
                GameplayMessageId.HiJumpBoots,
                CollectiblePickupConsequence.Nothing,
                CollectiblePictureSource.OwnPicture),
            [InWorldCollectibleKind.SpeedBooster] = new CollectibleDefinition(
                CollectibleGrant.Equipment(SamusEquipmentFlags.SpeedBooster),
                GameplayMessageId.SpeedBooster,
                CollectiblePickupConsequence.Nothing,
                CollectiblePictureSource.OwnPicture) {
                LavaRisingPlacements = new HashSet<CollectiblePresentation> {
                    CollectiblePresentation.ChozoOrb,
                },
            },
            [InWorldCollectibleKind.SpringBall] = new CollectibleDefinition(
                CollectibleGrant.Equipment(SamusEquipmentFlags.SpringBall),
                GameplayMessageId.SpringBall,
                CollectiblePickupConsequence.Nothing,
                CollectiblePictureSource.OwnPicture),
            [InWorldCollectibleKind.XrayScope] = new CollectibleDefinition(
                CollectibleGrant.Equipment(SamusEquipmentFlags.XrayScope),
                GameplayMessageId.XrayScope,
                CollectiblePickupConsequence.Nothing,
                CollectiblePictureSource.OwnPicture),
            [InWorldCollectibleKind.GrappleBeam] = new CollectibleDefinition(
                CollectibleGrant.Equipment(SamusEquipmentFlags.GrappleBeam),
                GameplayMessageId.GrappleBeam,
                CollectiblePickupConsequence.Nothing,
                CollectiblePictureSource.OwnPicture),
            [InWorldCollectibleKind.SpaceJump] = new CollectibleDefinition(
                CollectibleGrant.Equipment(SamusEquipmentFlags.SpaceJump),
                GameplayMessageId.SpaceJump,
                CollectiblePickupConsequence.Nothing,
                CollectiblePictureSource.OwnPicture),
            [InWorldCollectibleKind.ScrewAttack] = new CollectibleDefinition(
                CollectibleGrant.Equipment(SamusEquipmentFlags.ScrewAttack),
                GameplayMessageId.ScrewAttack,
                CollectiblePickupConsequence.Nothing,
                CollectiblePictureSource.OwnPicture),
            [InWorldCollectibleKind.MorphBall] = new CollectibleDefinition(
                CollectibleGrant.Equipment(SamusEquipmentFlags.MorphBall),
                GameplayMessageId.MorphBall,
                CollectiblePickupConsequence.Nothing,
                CollectiblePictureSource.OwnPicture),
            [InWorldCollectibleKind.VariaSuit] = new CollectibleDefinition(
                CollectibleGrant.Suit(SamusEquipmentFlags.VariaSuit),
                GameplayMessageId.VariaSuit,
                CollectiblePickupConsequence.TransformsSuit(SamusSuitPickupKind.Varia),
                CollectiblePictureSource.OwnPicture),
            [InWorldCollectibleKind.GravitySuit] = new CollectibleDefinition(
                CollectibleGrant.Suit(SamusEquipmentFlags.GravitySuit),
                GameplayMessageId.GravitySuit,
                CollectiblePickupConsequence.TransformsSuit(SamusSuitPickupKind.Gravity),
                CollectiblePictureSource.OwnPicture),
            [InWorldCollectibleKind.ChargeBeam] = new CollectibleDefinition(
                CollectibleGrant.Beam(SamusBeamFlags.Charge, SamusBeamFlags.None),
                GameplayMessageId.ChargeBeam,
                CollectiblePickupConsequence.ShowsEquippedBeams,
                CollectiblePictureSource.OwnPicture),
            [InWorldCollectibleKind.IceBeam] = new CollectibleDefinition(
                CollectibleGrant.Beam(SamusBeamFlags.Ice, SamusBeamFlags.None),
                GameplayMessageId.IceBeam,
                CollectiblePickupConsequence.ShowsEquippedBeams,
                CollectiblePictureSource.OwnPicture),
            [InWorldCollectibleKind.WaveBeam] = new CollectibleDefinition(
                CollectibleGrant.Beam(SamusBeamFlags.Wave, SamusBeamFlags.None),
                GameplayMessageId.WaveBeam,
                CollectiblePickupConsequence.ShowsEquippedBeams,
                CollectiblePictureSource.OwnPicture),
            [InWorldCollectibleKind.SpazerBeam] = new CollectibleDefinition(
                CollectibleGrant.Beam(SamusBeamFlags.Spazer, SamusBeamFlags.Plasma),
                GameplayMessageId.SpazerBeam,
                CollectiblePickupConsequence.ShowsEquippedBeams,
                CollectiblePictureSource.OwnPicture),
            [InWorldCollectibleKind.PlasmaBeam] = new CollectibleDefinition(
                CollectibleGrant.Beam(SamusBeamFlags.Plasma, SamusBeamFlags.Spazer),
                GameplayMessageId.PlasmaBeam,
                CollectiblePickupConsequence.ShowsEquippedBeams,
                CollectiblePictureSource.OwnPicture),
        };
}
