/*
 * Gives each Maridia room state its own empty population definition, exposed as a static
 * getter-only property and named by nameof after that property, then collects all of them into
 * Lists. The properties and Lists are set by static initialisers that run in textual order the
 * first time the class is used. That is why Lists stands last: every property above it already
 * holds its instance when the array is built. Each property is created once, so every read returns
 * the same definition object.
 */
namespace SuperMetroid.Core.World.RoomStates;

using SuperMetroid.Core.Enemies;

// The enemy placements of these rooms are data the repository lacks: every room below starts
// with no enemies until they are supplied.
internal static partial class MaridiaRoomEnemyPopulationDefinitions
{
    /// <summary>
    /// nameof makes the definition's name exactly the property name, here "Aqueduct", so renaming
    /// the property renames the definition with it.
    /// </summary>
    internal static EmptyRoomEnemyPopulationDefinition Aqueduct { get; } = new(nameof(Aqueduct));
    /// <summary>
    /// Save, refill and map rooms get definitions of their own like every other room, each a
    /// separate instance even though all of them are empty.
    /// </summary>
    internal static EmptyRoomEnemyPopulationDefinition AqueductSave { get; } = new(nameof(AqueductSave));
    internal static EmptyRoomEnemyPopulationDefinition BelowBotwoonEnergyTank { get; } = new(nameof(BelowBotwoonEnergyTank));
    internal static EmptyRoomEnemyPopulationDefinition Botwoon { get; } = new(nameof(Botwoon));
    internal static EmptyRoomEnemyPopulationDefinition BotwoonEnergyTank { get; } = new(nameof(BotwoonEnergyTank));
    internal static EmptyRoomEnemyPopulationDefinition BotwoonHallway { get; } = new(nameof(BotwoonHallway));
    internal static EmptyRoomEnemyPopulationDefinition BotwoonQuicksand { get; } = new(nameof(BotwoonQuicksand));
    internal static EmptyRoomEnemyPopulationDefinition BugSandHole { get; } = new(nameof(BugSandHole));
    internal static EmptyRoomEnemyPopulationDefinition Butterfly { get; } = new(nameof(Butterfly));
    internal static EmptyRoomEnemyPopulationDefinition Colosseum { get; } = new(nameof(Colosseum));
    internal static EmptyRoomEnemyPopulationDefinition CrabHole { get; } = new(nameof(CrabHole));
    internal static EmptyRoomEnemyPopulationDefinition CrabShaft { get; } = new(nameof(CrabShaft));
    internal static EmptyRoomEnemyPopulationDefinition CrabTunnel { get; } = new(nameof(CrabTunnel));
    /// <summary>
    /// Draygon has three definitions, Default, Save and WhenAreaBossDead, each with its own
    /// property and its own entry in Lists, so filling one leaves the other two empty.
    /// </summary>
    internal static EmptyRoomEnemyPopulationDefinition DraygonDefault { get; } = new(nameof(DraygonDefault));
    internal static EmptyRoomEnemyPopulationDefinition DraygonSave { get; } = new(nameof(DraygonSave));
    internal static EmptyRoomEnemyPopulationDefinition DraygonWhenAreaBossDead { get; } = new(nameof(DraygonWhenAreaBossDead));
    internal static EmptyRoomEnemyPopulationDefinition EastAqueductQuicksand { get; } = new(nameof(EastAqueductQuicksand));
    internal static EmptyRoomEnemyPopulationDefinition EastCactusAlley { get; } = new(nameof(EastCactusAlley));
    internal static EmptyRoomEnemyPopulationDefinition EastPants { get; } = new(nameof(EastPants));
    internal static EmptyRoomEnemyPopulationDefinition EastSandHall { get; } = new(nameof(EastSandHall));
    internal static EmptyRoomEnemyPopulationDefinition EastSandHole { get; } = new(nameof(EastSandHole));
    internal static EmptyRoomEnemyPopulationDefinition EastTunnel { get; } = new(nameof(EastTunnel));
    internal static EmptyRoomEnemyPopulationDefinition FishTank { get; } = new(nameof(FishTank));
    internal static EmptyRoomEnemyPopulationDefinition ForgottenHighwaySave { get; } = new(nameof(ForgottenHighwaySave));
    internal static EmptyRoomEnemyPopulationDefinition GlassTunnel { get; } = new(nameof(GlassTunnel));
    internal static EmptyRoomEnemyPopulationDefinition GlassTunnelSave { get; } = new(nameof(GlassTunnelSave));
    internal static EmptyRoomEnemyPopulationDefinition HalfieClimb { get; } = new(nameof(HalfieClimb));
    internal static EmptyRoomEnemyPopulationDefinition Kassiuz { get; } = new(nameof(Kassiuz));
    /// <summary>
    /// Declarations run in ordinal alphabetical order, with MainStreet before MamaTurtle because
    /// 'i' sorts before 'm', and Lists repeats that order.
    /// </summary>
    internal static EmptyRoomEnemyPopulationDefinition MainStreet { get; } = new(nameof(MainStreet));
    internal static EmptyRoomEnemyPopulationDefinition MamaTurtle { get; } = new(nameof(MamaTurtle));
    internal static EmptyRoomEnemyPopulationDefinition MaridiaElevator { get; } = new(nameof(MaridiaElevator));
    internal static EmptyRoomEnemyPopulationDefinition MaridiaEnergyRefill { get; } = new(nameof(MaridiaEnergyRefill));
    internal static EmptyRoomEnemyPopulationDefinition MaridiaMap { get; } = new(nameof(MaridiaMap));
    internal static EmptyRoomEnemyPopulationDefinition MaridiaMissileRefill { get; } = new(nameof(MaridiaMissileRefill));
    internal static EmptyRoomEnemyPopulationDefinition MtEverest { get; } = new(nameof(MtEverest));
    internal static EmptyRoomEnemyPopulationDefinition NorthwestMaridiaBug { get; } = new(nameof(NorthwestMaridiaBug));
    internal static EmptyRoomEnemyPopulationDefinition Oasis { get; } = new(nameof(Oasis));
    internal static EmptyRoomEnemyPopulationDefinition Pants { get; } = new(nameof(Pants));
    /// <summary>
    /// Plasma and the three rooms after it share a prefix but are separate definitions; their order
    /// here, Plasma, PlasmaBeachQuicksand, PlasmaSpark, PlasmaTutorial, is also their order in
    /// Lists.
    /// </summary>
    internal static EmptyRoomEnemyPopulationDefinition Plasma { get; } = new(nameof(Plasma));
    internal static EmptyRoomEnemyPopulationDefinition PlasmaBeachQuicksand { get; } = new(nameof(PlasmaBeachQuicksand));
    internal static EmptyRoomEnemyPopulationDefinition PlasmaSpark { get; } = new(nameof(PlasmaSpark));
    internal static EmptyRoomEnemyPopulationDefinition PlasmaTutorial { get; } = new(nameof(PlasmaTutorial));
    internal static EmptyRoomEnemyPopulationDefinition PseudoPlasmaSpark { get; } = new(nameof(PseudoPlasmaSpark));
    internal static EmptyRoomEnemyPopulationDefinition RedFish { get; } = new(nameof(RedFish));
    internal static EmptyRoomEnemyPopulationDefinition Shaktool { get; } = new(nameof(Shaktool));
    internal static EmptyRoomEnemyPopulationDefinition SpaceJump { get; } = new(nameof(SpaceJump));
    internal static EmptyRoomEnemyPopulationDefinition Springball { get; } = new(nameof(Springball));
    internal static EmptyRoomEnemyPopulationDefinition ThePrecious { get; } = new(nameof(ThePrecious));
    internal static EmptyRoomEnemyPopulationDefinition ThreadTheNeedle { get; } = new(nameof(ThreadTheNeedle));
    internal static EmptyRoomEnemyPopulationDefinition Toilet { get; } = new(nameof(Toilet));
    internal static EmptyRoomEnemyPopulationDefinition WateringHole { get; } = new(nameof(WateringHole));
    internal static EmptyRoomEnemyPopulationDefinition WestAqueductQuicksand { get; } = new(nameof(WestAqueductQuicksand));
    internal static EmptyRoomEnemyPopulationDefinition WestCactusAlley { get; } = new(nameof(WestCactusAlley));
    internal static EmptyRoomEnemyPopulationDefinition WestSandHall { get; } = new(nameof(WestSandHall));
    /// <summary>
    /// WestSandHallTunnel sorts between WestSandHall and WestSandHole, because a shorter prefix
    /// sorts first and 'a' sorts before 'o'.
    /// </summary>
    internal static EmptyRoomEnemyPopulationDefinition WestSandHallTunnel { get; } = new(nameof(WestSandHallTunnel));
    internal static EmptyRoomEnemyPopulationDefinition WestSandHole { get; } = new(nameof(WestSandHole));
    /// <summary>
    /// This is the last room initialised before Lists; a property declared below Lists would still
    /// hold its default value when the array captures it.
    /// </summary>
    internal static EmptyRoomEnemyPopulationDefinition WestTunnel { get; } = new(nameof(WestTunnel));

    /// <summary>
    /// Holds all 57 definitions as the base RoomEnemyPopulationDefinition type, in declaration
    /// order. A room added above appears here only if it is also added to this list.
    /// </summary>
    internal static RoomEnemyPopulationDefinition[] Lists { get; } = [Aqueduct, AqueductSave, BelowBotwoonEnergyTank, Botwoon, BotwoonEnergyTank, BotwoonHallway, BotwoonQuicksand, BugSandHole, Butterfly, Colosseum, CrabHole, CrabShaft, CrabTunnel, DraygonDefault, DraygonSave, DraygonWhenAreaBossDead, EastAqueductQuicksand, EastCactusAlley, EastPants, EastSandHall, EastSandHole, EastTunnel, FishTank, ForgottenHighwaySave, GlassTunnel, GlassTunnelSave, HalfieClimb, Kassiuz, MainStreet, MamaTurtle, MaridiaElevator, MaridiaEnergyRefill, MaridiaMap, MaridiaMissileRefill, MtEverest, NorthwestMaridiaBug, Oasis, Pants, Plasma, PlasmaBeachQuicksand, PlasmaSpark, PlasmaTutorial, PseudoPlasmaSpark, RedFish, Shaktool, SpaceJump, Springball, ThePrecious, ThreadTheNeedle, Toilet, WateringHole, WestAqueductQuicksand, WestCactusAlley, WestSandHall, WestSandHallTunnel, WestSandHole, WestTunnel];
}
