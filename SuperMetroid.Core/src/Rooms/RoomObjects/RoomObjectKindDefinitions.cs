/*
 * Maps each combination of room-object properties to the one RoomObjectKind that stands for it,
 * with one read-only table per object family. Each table is filled as an ordinary Dictionary in a
 * static property initializer and then copied into a FrozenDictionary, so after type
 * initialization its contents cannot change and lookups are read-optimized. The tables share no
 * state and need no particular call order. Only the listed combinations exist: looking up any
 * other key through the indexer throws KeyNotFoundException, while TryGetValue returns false, so
 * callers must handle combinations that have no kind.
 */
using System.Collections.Frozen;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.Core.Rooms.RoomObjects;

[StateGraphCatalog]
internal static partial class RoomObjectKindDefinitions
{
    /// <summary>
    /// Keyed by colour and facing: Yellow and Green cover all four orientations, but Red has only
    /// Left and Right, giving 10 entries. So (Red, Up) is not a key, and TryGetValue reports false
    /// for it. Index-style initializers overwrite a repeated key silently instead of throwing, so a
    /// duplicated line here would replace the earlier kind rather than fail.
    /// </summary>
    public static FrozenDictionary<ColoredDoorVariant, RoomObjectKind> ColoredDoors { get; } =
        new Dictionary<ColoredDoorVariant, RoomObjectKind>
        {
            [new ColoredDoorVariant(ColoredDoorColor.Yellow, ColoredDoorOrientation.Left)] = RoomObjectKind.YellowDoorFacingLeft,
            [new ColoredDoorVariant(ColoredDoorColor.Yellow, ColoredDoorOrientation.Right)] = RoomObjectKind.YellowDoorFacingRight,
            [new ColoredDoorVariant(ColoredDoorColor.Yellow, ColoredDoorOrientation.Up)] = RoomObjectKind.YellowDoorFacingUp,
            [new ColoredDoorVariant(ColoredDoorColor.Yellow, ColoredDoorOrientation.Down)] = RoomObjectKind.YellowDoorFacingDown,
            [new ColoredDoorVariant(ColoredDoorColor.Green, ColoredDoorOrientation.Left)] = RoomObjectKind.GreenDoorFacingLeft,
            [new ColoredDoorVariant(ColoredDoorColor.Green, ColoredDoorOrientation.Right)] = RoomObjectKind.GreenDoorFacingRight,
            [new ColoredDoorVariant(ColoredDoorColor.Green, ColoredDoorOrientation.Up)] = RoomObjectKind.GreenDoorFacingUp,
            [new ColoredDoorVariant(ColoredDoorColor.Green, ColoredDoorOrientation.Down)] = RoomObjectKind.GreenDoorFacingDown,
            [new ColoredDoorVariant(ColoredDoorColor.Red, ColoredDoorOrientation.Left)] = RoomObjectKind.RedDoorFacingLeft,
            [new ColoredDoorVariant(ColoredDoorColor.Red, ColoredDoorOrientation.Right)] = RoomObjectKind.RedDoorFacingRight
        }.ToFrozenDictionary();

    /// <summary>
    /// Keyed by facing plus when the door closes. Right is the only facing with two closing modes:
    /// AfterBombs maps to the dedicated BombTorizoGreyDoor kind and AtOnce to the ordinary
    /// right-facing grey door. Left, Up and Down exist only with AtOnce, so a key such as (Left,
    /// AfterBombs) has no kind.
    /// </summary>
    public static FrozenDictionary<GreyDoorVariant, RoomObjectKind> GreyDoors { get; } =
        new Dictionary<GreyDoorVariant, RoomObjectKind>
        {
            [new GreyDoorVariant(ColoredDoorOrientation.Right, GreyDoorClosing.AfterBombs)] = RoomObjectKind.BombTorizoGreyDoor,
            [new GreyDoorVariant(ColoredDoorOrientation.Right, GreyDoorClosing.AtOnce)] = RoomObjectKind.GreyDoorFacingRight,
            [new GreyDoorVariant(ColoredDoorOrientation.Left, GreyDoorClosing.AtOnce)] = RoomObjectKind.GreyDoorFacingLeft,
            [new GreyDoorVariant(ColoredDoorOrientation.Up, GreyDoorClosing.AtOnce)] = RoomObjectKind.GreyDoorFacingUp,
            [new GreyDoorVariant(ColoredDoorOrientation.Down, GreyDoorClosing.AtOnce)] = RoomObjectKind.GreyDoorFacingDown
        }.ToFrozenDictionary();

    /// <summary>
    /// Keyed by what is collected and how it sits in the room, so one collectible can map to up to
    /// three kinds. MissileTank and SuperMissileTank appear under all three presentations,
    /// EnergyTank only as Exposed and ShotBlock, and PowerBombTank only as Exposed and ChozoOrb.
    /// The 27 entries split into 5 Exposed, 19 ChozoOrb and 3 ShotBlock. Any other pair is absent,
    /// for example (MorphBall, ChozoOrb) or (PowerBombTank, ShotBlock).
    /// </summary>
    public static FrozenDictionary<PermanentCollectibleObject, RoomObjectKind> Items { get; } =
        new Dictionary<PermanentCollectibleObject, RoomObjectKind>
        {
            //
            // Exposed in-world items.
            //

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.EnergyTank,
                CollectiblePresentation.Exposed)]
                = RoomObjectKind.ExposedEnergyTank,

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.MissileTank,
                CollectiblePresentation.Exposed)]
                = RoomObjectKind.ExposedMissileTank,

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.SuperMissileTank,
                CollectiblePresentation.Exposed)]
                = RoomObjectKind.ExposedSuperMissileTank,

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.PowerBombTank,
                CollectiblePresentation.Exposed)]
                = RoomObjectKind.ExposedPowerBombTank,

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.MorphBall,
                CollectiblePresentation.Exposed)]
                = RoomObjectKind.ExposedMorphBall,

            //
            // Chozo orbs.
            //

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.MissileTank,
                CollectiblePresentation.ChozoOrb)]
                = RoomObjectKind.ChozoMissileTank,

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.SuperMissileTank,
                CollectiblePresentation.ChozoOrb)]
                = RoomObjectKind.ChozoSuperMissileTank,

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.PowerBombTank,
                CollectiblePresentation.ChozoOrb)]
                = RoomObjectKind.ChozoPowerBombTank,

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.Bombs,
                CollectiblePresentation.ChozoOrb)]
                = RoomObjectKind.ChozoBombs,

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.ChargeBeam,
                CollectiblePresentation.ChozoOrb)]
                = RoomObjectKind.ChozoChargeBeam,

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.IceBeam,
                CollectiblePresentation.ChozoOrb)]
                = RoomObjectKind.ChozoIceBeam,

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.HiJumpBoots,
                CollectiblePresentation.ChozoOrb)]
                = RoomObjectKind.ChozoHiJumpBoots,

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.SpeedBooster,
                CollectiblePresentation.ChozoOrb)]
                = RoomObjectKind.ChozoSpeedBooster,

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.WaveBeam,
                CollectiblePresentation.ChozoOrb)]
                = RoomObjectKind.ChozoWaveBeam,

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.SpazerBeam,
                CollectiblePresentation.ChozoOrb)]
                = RoomObjectKind.ChozoSpazerBeam,

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.SpringBall,
                CollectiblePresentation.ChozoOrb)]
                = RoomObjectKind.ChozoSpringBall,

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.VariaSuit,
                CollectiblePresentation.ChozoOrb)]
                = RoomObjectKind.ChozoVariaSuit,

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.GravitySuit,
                CollectiblePresentation.ChozoOrb)]
                = RoomObjectKind.ChozoGravitySuit,

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.XrayScope,
                CollectiblePresentation.ChozoOrb)]
                = RoomObjectKind.ChozoXrayScope,

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.PlasmaBeam,
                CollectiblePresentation.ChozoOrb)]
                = RoomObjectKind.ChozoPlasmaBeam,

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.GrappleBeam,
                CollectiblePresentation.ChozoOrb)]
                = RoomObjectKind.ChozoGrappleBeam,

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.SpaceJump,
                CollectiblePresentation.ChozoOrb)]
                = RoomObjectKind.ChozoSpaceJump,

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.ScrewAttack,
                CollectiblePresentation.ChozoOrb)]
                = RoomObjectKind.ChozoScrewAttack,

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.ReserveTank,
                CollectiblePresentation.ChozoOrb)]
                = RoomObjectKind.ChozoReserveTank,

            //
            // Shot blocks.
            //

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.EnergyTank,
                CollectiblePresentation.ShotBlock)]
                = RoomObjectKind.ShotBlockEnergyTank,

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.MissileTank,
                CollectiblePresentation.ShotBlock)]
                = RoomObjectKind.ShotBlockMissileTank,

            [new PermanentCollectibleObject(
                InWorldCollectibleKind.SuperMissileTank,
                CollectiblePresentation.ShotBlock)]
                = RoomObjectKind.ShotBlockSuperMissileTank,
        }.ToFrozenDictionary();

    /// <summary>
    /// Only the two horizontal facings exist for the eye itself. The door body pieces are kept in
    /// the next table, keyed by part as well as facing, so the eye and the body are looked up
    /// separately.
    /// </summary>
    public static FrozenDictionary<EyeDoorOrientation, RoomObjectKind> EyeDoorEyes { get; }
        = new Dictionary<EyeDoorOrientation, RoomObjectKind>
        {
            [EyeDoorOrientation.Right] = RoomObjectKind.EyeDoorEyeFacingRight,
            [EyeDoorOrientation.Left] = RoomObjectKind.EyeDoorEyeFacingLeft
        }
        .ToFrozenDictionary();

    /// <summary>
    /// Each horizontal facing has a Middle piece and a Bottom piece, giving four entries. Middle
    /// maps to the kind without a part suffix: for example, (Middle, Left) gives EyeDoorFacingLeft,
    /// while (Bottom, Left) gives EyeDoorBottomFacingLeft.
    /// </summary>
    public static FrozenDictionary<EyeDoorPart, RoomObjectKind> EyeDoorParts { get; }
        = new Dictionary<EyeDoorPart, RoomObjectKind>
        {
            [new EyeDoorPart(EyeDoorBodyPart.Middle, EyeDoorOrientation.Right)] = RoomObjectKind.EyeDoorFacingRight,
            [new EyeDoorPart(EyeDoorBodyPart.Bottom, EyeDoorOrientation.Right)] = RoomObjectKind.EyeDoorBottomFacingRight,
            [new EyeDoorPart(EyeDoorBodyPart.Middle, EyeDoorOrientation.Left)] = RoomObjectKind.EyeDoorFacingLeft,
            [new EyeDoorPart(EyeDoorBodyPart.Bottom, EyeDoorOrientation.Left)] = RoomObjectKind.EyeDoorBottomFacingLeft
        }.ToFrozenDictionary();

    /// <summary>
    /// The keys are the rule values held by StationAccessRuleDefinitions, and the frozen copy uses
    /// the default equality comparer. A StationAccessRule therefore finds a station only if it
    /// compares equal to one of these three under that type's equality. A rule built with any other
    /// values maps to no station kind.
    /// </summary>
    public static FrozenDictionary<StationAccessRule, RoomObjectKind> AccessStations { get; }
        = new Dictionary<StationAccessRule, RoomObjectKind>
        {
            [StationAccessRuleDefinitions.Map] = RoomObjectKind.MapStation,
            [StationAccessRuleDefinitions.Energy] = RoomObjectKind.EnergyStation,
            [StationAccessRuleDefinitions.Missile] = RoomObjectKind.MissileStation
        }.ToFrozenDictionary();

    /// <summary>
    /// One kind for each scroll direction, keyed by the predefined extensions in
    /// ScrollExtensionDefinitions. As with the station table, a ScrollExtension finds its kind only
    /// if it compares equal to one of these four keys under the default comparer.
    /// </summary>
    public static FrozenDictionary<ScrollExtension, RoomObjectKind> ScrollExtensions { get; }
        = new Dictionary<ScrollExtension, RoomObjectKind>
        {
            [ScrollExtensionDefinitions.Rightwards] = RoomObjectKind.RightwardsScrollExtension,
            [ScrollExtensionDefinitions.Leftwards] = RoomObjectKind.LeftwardsScrollExtension,
            [ScrollExtensionDefinitions.Downwards] = RoomObjectKind.DownwardsScrollExtension,
            [ScrollExtensionDefinitions.Upwards] = RoomObjectKind.UpwardsScrollExtension
        }.ToFrozenDictionary();

    /// <summary>
    /// Three of the four facing and start pairs are present: Right as either Whole or Destroyed,
    /// Left only as Whole. So (Left, Destroyed) has no kind, and a lookup for it fails like any
    /// other missing key.
    /// </summary>
    public static FrozenDictionary<DraygonCannonVariant, RoomObjectKind> DraygonCannons { get; }
        = new Dictionary<DraygonCannonVariant, RoomObjectKind>
        {
            [new DraygonCannonVariant(
                DraygonCannonOrientation.Right,
                DraygonCannonStart.Whole)]
                = RoomObjectKind.DraygonCannonFacingRight,

            [new DraygonCannonVariant(
                DraygonCannonOrientation.Right,
                DraygonCannonStart.Destroyed)]
                = RoomObjectKind.DraygonCannonFacingRightDestroyed,

            [new DraygonCannonVariant(
                DraygonCannonOrientation.Left,
                DraygonCannonStart.Whole)]
                = RoomObjectKind.DraygonCannonFacingLeft
        }.ToFrozenDictionary();
}
