using System.Runtime.CompilerServices;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Enemies.Gunship;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.World.RoomStates;

/// <summary>
/// How the player arrived at a room's entry state: the closed set of arrival
/// kinds. Four kinds exist - a plain load, a station arrival that primes the
/// landing objective, a blast-door crossing that raises the door-closing tail,
/// and a Ceres elevator arrival - and the set is closed.
/// </summary>
internal abstract partial record RoomEntry
{
    /// <summary>
    /// The private constructor lets only the nested records derive from this type, which keeps the
    /// four kinds of arrival closed.
    /// </summary>
    private RoomEntry()
    {
    }

    /// <summary>The shared plain-load entry.</summary>
    internal static RoomEntry Plain { get; } = new PlainEntry();

    /// <summary>The gunship load scenario; only a station arrival engages the early-game gunship objects.</summary>
    internal virtual GunshipLoadScenario GunshipScenario => GunshipLoadScenario.Ordinary;

    /// <summary>Whether loading this entry raises the door-closing loading-zone tail.</summary>
    internal virtual bool RunsDoorClosingObject => false;

    /// <summary>The preloaded room assets this entry adopts; null loads fresh.</summary>
    internal virtual LoadedRoomAssets? PreloadedAssets => null;

    /// <summary>The load station whose arrival objective the room's objects rebase onto; null when no station arrival applies.</summary>
    internal virtual LoadStation? LoadStation => null;

    /// <summary>The Ceres elevator arrival framing the descent that follows it; null when not an elevator arrival.</summary>
    internal virtual CeresElevatorArrivalState? CeresElevatorArrival => null;

    /// <summary>The plain-load entry - no station, no door, no preloaded assets.</summary>
    private sealed partial record PlainEntry : RoomEntry;

    /// <summary>
    /// A station arrival: the landing-objective pose the room's objects rebase
    /// onto, carrying the gunship load scenario to engage.
    /// </summary>
    internal sealed partial record AtStation(LoadStation Station, GunshipLoadScenario Gunship = GunshipLoadScenario.Ordinary) : RoomEntry
    {
        /// <summary>
        /// Gunship defaults to Ordinary, so a station arrival without an explicit scenario loads
        /// like every other kind.
        /// </summary>
        internal override GunshipLoadScenario GunshipScenario => Gunship;

        internal override LoadStation? LoadStation => Station;
    }

    /// <summary>A blast-door crossing: the neighbor's preloaded assets, whose loading-zone tail closes the door shut.</summary>
    internal sealed partial record ThroughDoor(LoadedRoomAssets Preloaded) : RoomEntry
    {
        /// <summary>
        /// ThroughDoor is the only kind that raises the door-closing tail.
        /// </summary>
        internal override bool RunsDoorClosingObject => true;

        /// <summary>
        /// A door crossing always carries assets, so this kind of arrival never takes the
        /// fresh-load path.
        /// </summary>
        internal override LoadedRoomAssets PreloadedAssets => Preloaded;
    }

    /// <summary>
    /// A Ceres elevator arrival: the landing-objective pose the room's objects
    /// rebase onto, holding the arrival the descent that follows it frames.
    /// </summary>
    internal sealed partial record AtCeresStart(LoadStation Station, CeresElevatorArrivalState Arrival) : RoomEntry
    {
        /// <summary>
        /// This record does not override GunshipScenario, so it stays Ordinary even though a
        /// station is present.
        /// </summary>
        internal override LoadStation? LoadStation => Station;

        internal override CeresElevatorArrivalState? CeresElevatorArrival => Arrival;
    }
}
