using SuperMetroid.Core;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Diagnostics.Configuration;

/// <summary>Data used by tester gameplay assists.</summary>
public static class TesterAssistDefinitions
{
    /// <summary>Gets the complete tester loadout.</summary>
    public static SamusLoadout Loadout
    {
        // ToAssists hands this same static value to every options instance that grants the
        // loadout.
        get;
    } = new()
    {
        Equipment = SamusEquipmentFlags.VariaSuit | SamusEquipmentFlags.SpringBall | SamusEquipmentFlags.MorphBall
            | SamusEquipmentFlags.ScrewAttack | SamusEquipmentFlags.GravitySuit | SamusEquipmentFlags.HiJumpBoots
            | SamusEquipmentFlags.SpaceJump | SamusEquipmentFlags.Bombs | SamusEquipmentFlags.SpeedBooster
            | SamusEquipmentFlags.GrappleBeam | SamusEquipmentFlags.XrayScope,
        // Every beam is collected; Spazer stays unequipped, since it and Plasma exclude each other.
        CollectedBeams = SamusBeamFlags.Wave | SamusBeamFlags.Ice | SamusBeamFlags.Spazer | SamusBeamFlags.Plasma
            | SamusBeamFlags.Charge,
        EquippedBeams = SamusBeamFlags.Wave | SamusBeamFlags.Ice | SamusBeamFlags.Plasma | SamusBeamFlags.Charge,
        // Full meters: fourteen energy tanks, four reserve tanks and every expansion.
        Energy = 1499,
        ReserveEnergy = 400,
        ReserveTankMode = ReserveTankMode.Auto,
        Missiles = 230,
        SuperMissiles = 50,
        PowerBombs = 50,
        CollectsEveryItemLocation = true,
    };

    /// <summary>Gets the encounter reset applied when a save is loaded.</summary>
    public static SavedEncounterReset EncounterReset
    {
        // Passed on only when ResetBossesOnLoad is set.
        get;
    } = new()
    {
        // The areas whose bosses can be fought again; Tourian and Ceres hold the story's own fights.
        BossAreas = [AreaId.Crateria, AreaId.Brinstar, AreaId.Norfair, AreaId.WreckedShip, AreaId.Maridia],
        // The statues grey as their bosses fall.
        ClearedEvents =
        [
            StoryEvent.KraidStatueGrey, StoryEvent.PhantoonStatueGrey, StoryEvent.DraygonStatueGrey,
            StoryEvent.RidleyStatueGrey,
        ],
        // The grey doors that the bosses of those areas hold shut until they fall.
        ClearedDoors =
        [
            LockedDoorDefinitions.BombTorizoGreyDoor, LockedDoorDefinitions.BombTorizoGreyDoorFacingRight,
            LockedDoorDefinitions.KraidGreyDoorFacingLeft, LockedDoorDefinitions.KraidGreyDoorFacingRight,
            LockedDoorDefinitions.CrocomireGreyDoorFacingDown, LockedDoorDefinitions.GoldenTorizoGreyDoorFacingLeft,
            LockedDoorDefinitions.RidleyGreyDoorFacingLeft, LockedDoorDefinitions.RidleyGreyDoorFacingRight,
            LockedDoorDefinitions.PhantoonGreyDoorFacingRight, LockedDoorDefinitions.BotwoonGreyDoorFacingRight,
            LockedDoorDefinitions.DraygonGreyDoorFacingLeft, LockedDoorDefinitions.DraygonGreyDoorFacingRight,
        ],
    };
}
