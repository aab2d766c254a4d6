
/*
 * Declares a fixed set of item locations as static read-only properties, each holding one
 * ItemLocation built from a string equal to its own property name, and exposes the same objects
 * again, in declaration order, through the read-only list All. All state is static and is created
 * the first time the class is touched, so every caller reads the same instances, and the class
 * offers no member to add, remove or swap one. Control runs in a single pass: the location
 * initializers execute top to bottom, then All's collection expression runs last and reads their
 * already-set values. The one order the code needs is therefore each declaration before its
 * listing.
 */
namespace SuperMetroid.Core.Progression;

/// <summary>
/// Fixed catalog of item locations. No member has a setter, so once the type is initialized neither
/// a named location nor the list that gathers them can be reassigned. Adding a location takes two
/// edits: a property declared above All, and an entry for it inside All's list.
/// </summary>
public static partial class ItemLocationDefinitions
{
    /// <summary>
    /// Each location is constructed once, during type initialization. The getter returns that same
    /// instance on every read, so comparing a location taken from here with an element of All by
    /// reference holds. The string argument spells the member name exactly. Renaming the property
    /// does not update the string, so the two have to be edited together to stay matched.
    /// </summary>
    public static ItemLocation CrateriaPowerBombsExposedPowerBombTank { get; } = new("CrateriaPowerBombsExposedPowerBombTank");
    /// <summary>
    /// The At2x91 suffix is the only thing separating this name from
    /// WestOceanExposedMissileTankAt1x47 two lines down, and each string carries its suffix too. If
    /// an edit dropped the suffix from both strings, the two objects would be built from equal
    /// strings, and nothing in this class rejects that. To a reference comparison they would still
    /// be two separate instances.
    /// </summary>
    public static ItemLocation WestOceanExposedMissileTankAt2x91 { get; } = new("WestOceanExposedMissileTankAt2x91");
    /// <summary>
    /// Declared third, counting CrateriaPowerBombsExposedPowerBombTank as position 0, so All[2]
    /// returns this instance. Every entry's index equals its position in declaration order for as
    /// long as both blocks keep the same sequence.
    /// </summary>
    public static ItemLocation WestOceanShotBlockMissileTank { get; } = new("WestOceanShotBlockMissileTank");
    public static ItemLocation WestOceanExposedMissileTankAt1x47 { get; } = new("WestOceanExposedMissileTankAt1x47");
    public static ItemLocation MoatExposedMissileTank { get; } = new("MoatExposedMissileTank");
    public static ItemLocation GauntletEnergyTankExposedEnergyTank { get; } = new("GauntletEnergyTankExposedEnergyTank");
    public static ItemLocation PitExposedMissileTank { get; } = new("PitExposedMissileTank");
    /// <summary>
    /// All[7] is this location, because seven properties precede it in both blocks. Inserting a new
    /// location anywhere above it shifts this to index 8, so code that holds a numeric position
    /// rather than the property then gets a different location.
    /// </summary>
    public static ItemLocation BombTorizoChozoBombs { get; } = new("BombTorizoChozoBombs");
    public static ItemLocation TerminatorExposedEnergyTank { get; } = new("TerminatorExposedEnergyTank");
    /// <summary>
    /// Paired with the next line: the same room words with a different At suffix, sitting side by
    /// side in All at indices 9 and 10. Their order there mirrors the order here, with 13x27 first,
    /// so swapping the lines in only one block swaps what those two indices return.
    /// </summary>
    public static ItemLocation GreenPiratesShaftExposedMissileTankAt13x27 { get; } = new("GreenPiratesShaftExposedMissileTankAt13x27");
    public static ItemLocation GreenPiratesShaftExposedMissileTankAt2x27 { get; } = new("GreenPiratesShaftExposedMissileTankAt2x27");
    public static ItemLocation CrateriaSuperExposedSuperMissileTank { get; } = new("CrateriaSuperExposedSuperMissileTank");
    public static ItemLocation FinalMissileExposedMissileTank { get; } = new("FinalMissileExposedMissileTank");
    public static ItemLocation GreenBrinstarMainShaftChozoPowerBombTank { get; } = new("GreenBrinstarMainShaftChozoPowerBombTank");
    public static ItemLocation SporeSpawnSuperChozoSuperMissileTank { get; } = new("SporeSpawnSuperChozoSuperMissileTank");
    /// <summary>
    /// This and the next property share the EarlySupers prefix and differ only in the item word.
    /// The shared prefix does not group them: each is a separate ItemLocation with its own string,
    /// and All lists them as two entries, at 15 and 16.
    /// </summary>
    public static ItemLocation EarlySupersExposedMissileTank { get; } = new("EarlySupersExposedMissileTank");
    public static ItemLocation EarlySupersExposedSuperMissileTank { get; } = new("EarlySupersExposedSuperMissileTank");
    /// <summary>
    /// One of four properties whose name ends in ChozoReserveTank; the others are
    /// NorfairReserveTank, BowlingAlley and WestSandHole. The shared item word does not make them
    /// equal, and reading any two of these properties returns two distinct instances.
    /// </summary>
    public static ItemLocation BrinstarReserveTankChozoReserveTank { get; } = new("BrinstarReserveTankChozoReserveTank");
    public static ItemLocation BrinstarReserveTankShotBlockMissileTank { get; } = new("BrinstarReserveTankShotBlockMissileTank");
    public static ItemLocation BrinstarReserveTankExposedMissileTank { get; } = new("BrinstarReserveTankExposedMissileTank");
    public static ItemLocation BigPinkExposedMissileTankAt36x50 { get; } = new("BigPinkExposedMissileTankAt36x50");
    public static ItemLocation BigPinkExposedMissileTankAt34x103 { get; } = new("BigPinkExposedMissileTankAt34x103");
    public static ItemLocation BigPinkChozoChargeBeam { get; } = new("BigPinkChozoChargeBeam");
    public static ItemLocation PinkBrinstarPowerBombsExposedPowerBombTank { get; } = new("PinkBrinstarPowerBombsExposedPowerBombTank");
    public static ItemLocation GreenHillZoneExposedMissileTank { get; } = new("GreenHillZoneExposedMissileTank");
    /// <summary>
    /// The item word repeats the area word here, and the string repeats it as well. Shortening to a
    /// single MorphBall in only the property or only the string leaves the two spelled differently.
    /// </summary>
    public static ItemLocation MorphBallExposedMorphBall { get; } = new("MorphBallExposedMorphBall");
    public static ItemLocation MorphBallExposedPowerBombTank { get; } = new("MorphBallExposedPowerBombTank");
    public static ItemLocation BlueBrinstarEnergyTankExposedMissileTank { get; } = new("BlueBrinstarEnergyTankExposedMissileTank");
    public static ItemLocation BlueBrinstarEnergyTankShotBlockEnergyTank { get; } = new("BlueBrinstarEnergyTankShotBlockEnergyTank");
    public static ItemLocation EtecoonEnergyTankExposedEnergyTank { get; } = new("EtecoonEnergyTankExposedEnergyTank");
    public static ItemLocation EtecoonSuperExposedSuperMissileTank { get; } = new("EtecoonSuperExposedSuperMissileTank");
    public static ItemLocation WaterwayEnergyTankExposedEnergyTank { get; } = new("WaterwayEnergyTankExposedEnergyTank");
    /// <summary>
    /// Index 32 in All. This constructor call, like every other in the class, passes one string and
    /// nothing else. The area, the Chozo, Exposed or ShotBlock word and the item word therefore
    /// exist only as segments of that string and of the property name.
    /// </summary>
    public static ItemLocation FirstMissileChozoMissileTank { get; } = new("FirstMissileChozoMissileTank");
    public static ItemLocation HopperEnergyTankExposedEnergyTank { get; } = new("HopperEnergyTankExposedEnergyTank");
    public static ItemLocation BillyMaysExposedMissileTank { get; } = new("BillyMaysExposedMissileTank");
    public static ItemLocation BillyMaysShotBlockMissileTank { get; } = new("BillyMaysShotBlockMissileTank");
    public static ItemLocation XrayScopeChozoXrayScope { get; } = new("XrayScopeChozoXrayScope");
    public static ItemLocation BetaPowerBombExposedPowerBombTank { get; } = new("BetaPowerBombExposedPowerBombTank");
    public static ItemLocation AlphaPowerBombChozoPowerBombTank { get; } = new("AlphaPowerBombChozoPowerBombTank");
    public static ItemLocation AlphaPowerBombExposedMissileTank { get; } = new("AlphaPowerBombExposedMissileTank");
    public static ItemLocation SpazerChozoSpazerBeam { get; } = new("SpazerChozoSpazerBeam");
    /// <summary>
    /// The ShotBlock word appears in this name and in several others, such as
    /// CathedralShotBlockMissileTank and CrumbleShaftShotBlockMissileTank below. The class exposes
    /// no subset by that word or any other, only the one undivided All list, so any grouping has to
    /// be made by the code reading it.
    /// </summary>
    public static ItemLocation WarehouseEnergyTankShotBlockEnergyTank { get; } = new("WarehouseEnergyTankShotBlockEnergyTank");
    public static ItemLocation WarehouseKihunterShotBlockMissileTank { get; } = new("WarehouseKihunterShotBlockMissileTank");
    public static ItemLocation VariaSuitChozoVariaSuit { get; } = new("VariaSuitChozoVariaSuit");
    public static ItemLocation CathedralShotBlockMissileTank { get; } = new("CathedralShotBlockMissileTank");
    public static ItemLocation IceBeamChozoIceBeam { get; } = new("IceBeamChozoIceBeam");
    public static ItemLocation CrumbleShaftShotBlockMissileTank { get; } = new("CrumbleShaftShotBlockMissileTank");
    public static ItemLocation CrocomireExposedEnergyTank { get; } = new("CrocomireExposedEnergyTank");
    public static ItemLocation HiJumpBootsChozoHiJumpBoots { get; } = new("HiJumpBootsChozoHiJumpBoots");
    public static ItemLocation CrocomireEscapeExposedMissileTank { get; } = new("CrocomireEscapeExposedMissileTank");
    /// <summary>
    /// At index 50, this is the first entry of All's second half: 50 entries precede it and 49
    /// follow, making up the count of 100.
    /// </summary>
    public static ItemLocation HiJumpEnergyTankExposedMissileTank { get; } = new("HiJumpEnergyTankExposedMissileTank");
    public static ItemLocation HiJumpEnergyTankExposedEnergyTank { get; } = new("HiJumpEnergyTankExposedEnergyTank");
    public static ItemLocation PostCrocomirePowerBombsExposedPowerBombTank { get; } = new("PostCrocomirePowerBombsExposedPowerBombTank");
    public static ItemLocation PostCrocomireMissileExposedMissileTank { get; } = new("PostCrocomireMissileExposedMissileTank");
    public static ItemLocation PostCrocomireJumpExposedMissileTank { get; } = new("PostCrocomireJumpExposedMissileTank");
    public static ItemLocation GrappleBeamChozoGrappleBeam { get; } = new("GrappleBeamChozoGrappleBeam");
    public static ItemLocation NorfairReserveTankChozoReserveTank { get; } = new("NorfairReserveTankChozoReserveTank");
    public static ItemLocation NorfairReserveTankShotBlockMissileTank { get; } = new("NorfairReserveTankShotBlockMissileTank");
    public static ItemLocation GreenBubblesMissilesExposedMissileTank { get; } = new("GreenBubblesMissilesExposedMissileTank");
    public static ItemLocation BubbleMountainExposedMissileTank { get; } = new("BubbleMountainExposedMissileTank");
    public static ItemLocation SpeedBoosterHallShotBlockMissileTank { get; } = new("SpeedBoosterHallShotBlockMissileTank");
    public static ItemLocation SpeedBoosterChozoSpeedBooster { get; } = new("SpeedBoosterChozoSpeedBooster");
    public static ItemLocation DoubleChamberExposedMissileTank { get; } = new("DoubleChamberExposedMissileTank");
    public static ItemLocation WaveBeamChozoWaveBeam { get; } = new("WaveBeamChozoWaveBeam");
    /// <summary>
    /// The two GoldenTorizo properties differ in both the middle word and the item word: Exposed
    /// with MissileTank here, ShotBlock with SuperMissileTank next. Nothing ties the pair together
    /// apart from their adjacent positions in both blocks, 64 and 65 in All.
    /// </summary>
    public static ItemLocation GoldenTorizoExposedMissileTank { get; } = new("GoldenTorizoExposedMissileTank");
    public static ItemLocation GoldenTorizoShotBlockSuperMissileTank { get; } = new("GoldenTorizoShotBlockSuperMissileTank");
    public static ItemLocation MickeyMouseExposedMissileTank { get; } = new("MickeyMouseExposedMissileTank");
    public static ItemLocation LowerNorfairSpringBallMazeExposedMissileTank { get; } = new("LowerNorfairSpringBallMazeExposedMissileTank");
    /// <summary>
    /// Long identifiers like this one follow the same pattern as the short ones. The property name
    /// and the string literal are the same characters, with no separators or abbreviations between
    /// the segments.
    /// </summary>
    public static ItemLocation LowerNorfairEscapePowerBombsExposedPowerBombTank { get; } = new("LowerNorfairEscapePowerBombsExposedPowerBombTank");
    public static ItemLocation WastelandExposedPowerBombTank { get; } = new("WastelandExposedPowerBombTank");
    public static ItemLocation ThreeMusketeersExposedMissileTank { get; } = new("ThreeMusketeersExposedMissileTank");
    public static ItemLocation RidleyEnergyTankShotBlockEnergyTank { get; } = new("RidleyEnergyTankShotBlockEnergyTank");
    public static ItemLocation ScrewAttackChozoScrewAttack { get; } = new("ScrewAttackChozoScrewAttack");
    public static ItemLocation LowerNorfairFirefleaExposedEnergyTank { get; } = new("LowerNorfairFirefleaExposedEnergyTank");
    public static ItemLocation WreckedShipMainShaftExposedMissileTank { get; } = new("WreckedShipMainShaftExposedMissileTank");
    public static ItemLocation BowlingAlleyChozoReserveTank { get; } = new("BowlingAlleyChozoReserveTank");
    public static ItemLocation BowlingAlleyExposedMissileTank { get; } = new("BowlingAlleyExposedMissileTank");
    public static ItemLocation AssemblyLineExposedMissileTank { get; } = new("AssemblyLineExposedMissileTank");
    public static ItemLocation WreckedShipEnergyTankExposedEnergyTank { get; } = new("WreckedShipEnergyTankExposedEnergyTank");
    /// <summary>
    /// This and the next property differ only in West and East and sit at indices 79 and 80. West
    /// comes first in All because it is declared first here, not because of any sorting.
    /// </summary>
    public static ItemLocation WreckedShipWestSuperExposedSuperMissileTank { get; } = new("WreckedShipWestSuperExposedSuperMissileTank");
    public static ItemLocation WreckedShipEastSuperExposedSuperMissileTank { get; } = new("WreckedShipEastSuperExposedSuperMissileTank");
    public static ItemLocation GravitySuitChozoGravitySuit { get; } = new("GravitySuitChozoGravitySuit");
    public static ItemLocation MainStreetExposedMissileTank { get; } = new("MainStreetExposedMissileTank");
    public static ItemLocation MainStreetExposedSuperMissileTank { get; } = new("MainStreetExposedSuperMissileTank");
    public static ItemLocation MamaTurtleExposedEnergyTank { get; } = new("MamaTurtleExposedEnergyTank");
    public static ItemLocation MamaTurtleShotBlockMissileTank { get; } = new("MamaTurtleShotBlockMissileTank");
    /// <summary>
    /// Within a shared prefix there is no fixed item order. Here the super missile tank precedes
    /// the missile tank, while the MainStreet and Aqueduct pairs put the missile tank first. All
    /// copies whatever order the declarations use.
    /// </summary>
    public static ItemLocation WateringHoleExposedSuperMissileTank { get; } = new("WateringHoleExposedSuperMissileTank");
    public static ItemLocation WateringHoleExposedMissileTank { get; } = new("WateringHoleExposedMissileTank");
    public static ItemLocation PseudoPlasmaSparkExposedMissileTank { get; } = new("PseudoPlasmaSparkExposedMissileTank");
    public static ItemLocation PlasmaChozoPlasmaBeam { get; } = new("PlasmaChozoPlasmaBeam");
    public static ItemLocation WestSandHoleExposedMissileTank { get; } = new("WestSandHoleExposedMissileTank");
    public static ItemLocation WestSandHoleChozoReserveTank { get; } = new("WestSandHoleChozoReserveTank");
    public static ItemLocation EastSandHoleExposedMissileTank { get; } = new("EastSandHoleExposedMissileTank");
    public static ItemLocation EastSandHoleExposedPowerBombTank { get; } = new("EastSandHoleExposedPowerBombTank");
    public static ItemLocation AqueductExposedMissileTank { get; } = new("AqueductExposedMissileTank");
    public static ItemLocation AqueductExposedSuperMissileTank { get; } = new("AqueductExposedSuperMissileTank");
    /// <summary>
    /// Springball at the front and SpringBall at the end differ only in the case of one letter, and
    /// the string keeps both spellings. LowerNorfairSpringBallMazeExposedMissileTank uses the
    /// capitalised form, so an edit that aligns the casing across names has to change the matching
    /// strings as well.
    /// </summary>
    public static ItemLocation SpringballChozoSpringBall { get; } = new("SpringballChozoSpringBall");
    public static ItemLocation ThePreciousShotBlockMissileTank { get; } = new("ThePreciousShotBlockMissileTank");
    /// <summary>
    /// Index 98, so All[All.Count - 2] returns this location and All[All.Count - 1] returns
    /// SpaceJumpChozoSpaceJump. Appending a new location after SpaceJumpChozoSpaceJump in both
    /// blocks moves each of these one step further from the end, while their indices counted from
    /// the front stay at 98 and 99.
    /// </summary>
    public static ItemLocation BotwoonEnergyTankExposedEnergyTank { get; } = new("BotwoonEnergyTankExposedEnergyTank");
    /// <summary>
    /// Last of the location properties. Any new one goes above All's declaration, for the
    /// initialization-order reason given there.
    /// </summary>
    public static ItemLocation SpaceJumpChozoSpaceJump { get; } = new("SpaceJumpChozoSpaceJump");

    /// <summary>
    /// Static auto-property initializers run once, in textual order, when the class is first used.
    /// All is initialized after every location above it, so each element is the same instance its
    /// named property returns. If this declaration moved above any of those properties, the list
    /// would hold null in place of each one not yet initialized, and this would not be a compile
    /// error. The list follows declaration order one to one: 100 entries, from
    /// CrateriaPowerBombsExposedPowerBombTank to SpaceJumpChozoSpaceJump. Code that iterates All or
    /// indexes into it sees exactly that sequence, so reordering either block changes what such
    /// code sees. Nothing checks that every property is listed here or that none is listed twice. A
    /// location declared above but left out of this list is absent from All. One listed twice shows
    /// up twice to anything that iterates or counts it.
    /// </summary>
    public static IReadOnlyList<ItemLocation> All { get; } =
    [
        CrateriaPowerBombsExposedPowerBombTank,
        WestOceanExposedMissileTankAt2x91,
        WestOceanShotBlockMissileTank,
        WestOceanExposedMissileTankAt1x47,
        MoatExposedMissileTank,
        GauntletEnergyTankExposedEnergyTank,
        PitExposedMissileTank,
        BombTorizoChozoBombs,
        TerminatorExposedEnergyTank,
        GreenPiratesShaftExposedMissileTankAt13x27,
        GreenPiratesShaftExposedMissileTankAt2x27,
        CrateriaSuperExposedSuperMissileTank,
        FinalMissileExposedMissileTank,
        GreenBrinstarMainShaftChozoPowerBombTank,
        SporeSpawnSuperChozoSuperMissileTank,
        EarlySupersExposedMissileTank,
        EarlySupersExposedSuperMissileTank,
        BrinstarReserveTankChozoReserveTank,
        BrinstarReserveTankShotBlockMissileTank,
        BrinstarReserveTankExposedMissileTank,
        BigPinkExposedMissileTankAt36x50,
        BigPinkExposedMissileTankAt34x103,
        BigPinkChozoChargeBeam,
        PinkBrinstarPowerBombsExposedPowerBombTank,
        GreenHillZoneExposedMissileTank,
        MorphBallExposedMorphBall,
        MorphBallExposedPowerBombTank,
        BlueBrinstarEnergyTankExposedMissileTank,
        BlueBrinstarEnergyTankShotBlockEnergyTank,
        EtecoonEnergyTankExposedEnergyTank,
        EtecoonSuperExposedSuperMissileTank,
        WaterwayEnergyTankExposedEnergyTank,
        FirstMissileChozoMissileTank,
        HopperEnergyTankExposedEnergyTank,
        BillyMaysExposedMissileTank,
        BillyMaysShotBlockMissileTank,
        XrayScopeChozoXrayScope,
        BetaPowerBombExposedPowerBombTank,
        AlphaPowerBombChozoPowerBombTank,
        AlphaPowerBombExposedMissileTank,
        SpazerChozoSpazerBeam,
        WarehouseEnergyTankShotBlockEnergyTank,
        WarehouseKihunterShotBlockMissileTank,
        VariaSuitChozoVariaSuit,
        CathedralShotBlockMissileTank,
        IceBeamChozoIceBeam,
        CrumbleShaftShotBlockMissileTank,
        CrocomireExposedEnergyTank,
        HiJumpBootsChozoHiJumpBoots,
        CrocomireEscapeExposedMissileTank,
        HiJumpEnergyTankExposedMissileTank,
        HiJumpEnergyTankExposedEnergyTank,
        PostCrocomirePowerBombsExposedPowerBombTank,
        PostCrocomireMissileExposedMissileTank,
        PostCrocomireJumpExposedMissileTank,
        GrappleBeamChozoGrappleBeam,
        NorfairReserveTankChozoReserveTank,
        NorfairReserveTankShotBlockMissileTank,
        GreenBubblesMissilesExposedMissileTank,
        BubbleMountainExposedMissileTank,
        SpeedBoosterHallShotBlockMissileTank,
        SpeedBoosterChozoSpeedBooster,
        DoubleChamberExposedMissileTank,
        WaveBeamChozoWaveBeam,
        GoldenTorizoExposedMissileTank,
        GoldenTorizoShotBlockSuperMissileTank,
        MickeyMouseExposedMissileTank,
        LowerNorfairSpringBallMazeExposedMissileTank,
        LowerNorfairEscapePowerBombsExposedPowerBombTank,
        WastelandExposedPowerBombTank,
        ThreeMusketeersExposedMissileTank,
        RidleyEnergyTankShotBlockEnergyTank,
        ScrewAttackChozoScrewAttack,
        LowerNorfairFirefleaExposedEnergyTank,
        WreckedShipMainShaftExposedMissileTank,
        BowlingAlleyChozoReserveTank,
        BowlingAlleyExposedMissileTank,
        AssemblyLineExposedMissileTank,
        WreckedShipEnergyTankExposedEnergyTank,
        WreckedShipWestSuperExposedSuperMissileTank,
        WreckedShipEastSuperExposedSuperMissileTank,
        GravitySuitChozoGravitySuit,
        MainStreetExposedMissileTank,
        MainStreetExposedSuperMissileTank,
        MamaTurtleExposedEnergyTank,
        MamaTurtleShotBlockMissileTank,
        WateringHoleExposedSuperMissileTank,
        WateringHoleExposedMissileTank,
        PseudoPlasmaSparkExposedMissileTank,
        PlasmaChozoPlasmaBeam,
        WestSandHoleExposedMissileTank,
        WestSandHoleChozoReserveTank,
        EastSandHoleExposedMissileTank,
        EastSandHoleExposedPowerBombTank,
        AqueductExposedMissileTank,
        AqueductExposedSuperMissileTank,
        SpringballChozoSpringBall,
        ThePreciousShotBlockMissileTank,
        BotwoonEnergyTankExposedEnergyTank,
        SpaceJumpChozoSpaceJump
    ];
}
