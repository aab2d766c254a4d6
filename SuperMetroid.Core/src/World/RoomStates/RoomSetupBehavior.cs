/*
 * Defines a closed set of named room setup actions, each a singleton instance of a private nested
 * subclass exposed through a static property. Code elsewhere drives a setup through three internal
 * hooks: Compose with a composition context, PlaceRoomObjects with a placing context, and
 * StartWithRoomEnemies with an enemies-loaded context. The base hooks only check their argument,
 * so each subclass overrides just the hooks where it acts and inherits no-ops for the rest. Two
 * static helpers are shared by several subclasses: one picks the Ceres haze tint, the other clears
 * the escape quake before a new quake starts.
 */
using SuperMetroid.Core.Fx;
using System.IO;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Escape;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.World.RoomStates;

/// <summary>Closed set of room-owned scripted behaviors that perform setup actions.</summary>
public abstract partial class RoomSetupBehavior : IStateGraphNode
{
    /// <summary>
    /// Being private protected, this constructor can only be reached from derived classes in the
    /// same assembly, and every derived class shown is private and nested here, so the static
    /// properties below list the values declared in this file. The name is passed through
    /// Ensure.NotNull, which hands the argument back for the assignment.
    /// </summary>
    private protected RoomSetupBehavior(string name)
    {
        Name = Ensure.NotNull(name);
    }

    /// <summary>The name of the setup action this value performs.</summary>
    [StateGraph]
    public string Name { get; }

    /// <summary>
    /// Default composition hook: it only checks the argument. Setups that add sky bands, haze or
    /// the statue room override it.
    /// </summary>
    internal virtual void Compose(RoomSetupComposition composition)
    {
        Ensure.NotNull(composition);
    }

    /// <summary>
    /// Default placement hook: it only checks the argument. Setups that spawn room objects, seal
    /// doors or mark the map override it.
    /// </summary>
    internal virtual void PlaceRoomObjects(RoomSetupPlacing placing)
    {
        Ensure.NotNull(placing);
    }

    /// <summary>
    /// Default hook for the point where the room's enemies are loaded: it only checks the argument.
    /// Quake setups and the pre-Phantoon setup override it.
    /// </summary>
    internal virtual void StartWithRoomEnemies(RoomSetupEnemiesLoaded loaded)
    {
        Ensure.NotNull(loaded);
    }

    /// <summary>
    /// Gives the setup's name, so a setup prints or logs as its action name.
    /// </summary>
    public override string ToString()
    {
        return Name;
    }

    /// <summary>
    /// Picks the tint from boss progress. If the system reports the area boss of the room's area as
    /// defeated, the tint is AfterRidleyDies; otherwise it is WhileRidleyLives. The composition's
    /// DisplaysInitialViewport flag is passed through unchanged. CeresHazeSetup and
    /// CeresElevatorEscapeSetup both call this, so they always choose the same tint.
    /// </summary>
    private static void ComposeCeresHaze(RoomSetupComposition composition)
    {
        RoomScopeConstruction construction = Ensure.NotNull(composition).Scope;
        construction.ComposeCeresHaze(
            composition.System.HasDefeatedAnyOf(construction.Room.Area, DefeatedBosses.AreaBoss) ? CeresHazeTint.AfterRidleyDies : CeresHazeTint.WhileRidleyLives,
            composition.DisplaysInitialViewport);
    }

    /// <summary>
    /// This helper does not check for null itself. Both callers pass in the value returned by
    /// Ensure.NotNull, so the argument has already been checked.
    /// </summary>
    private static void ClearDiagonalQuake(RoomSetupEnemiesLoaded loaded)
    {
        loaded.EscapeQuake.Clear();
    }

    /// <summary>Performs no setup action.</summary>
    public static RoomSetupBehavior None { get; } = new NoRoomSetup();

    /// <summary>Spawns the Crateria Mainstreet escape passage and starts its quake.</summary>
    public static RoomSetupBehavior OpenRescuedAnimalsPassageAndQuake { get; } = new MainstreetEscapeSetup();

    /// <summary>Spawns the room object that automatically opens the Old Tourian escape-shaft wall.</summary>
    public static RoomSetupBehavior AutoDestroyWallDuringEscape { get; } = new OldTourianEscapeShaftWallSetup();

    /// <summary>Spawns the room object that turns the escape wall into shot blocks.</summary>
    public static RoomSetupBehavior TurnWallIntoShotBlocksDuringEscape { get; } = new EscapeAnimalWallSetup();

    /// <summary>Starts the Landing Site quake and composes the escape-time sky room.</summary>
    public static RoomSetupBehavior LandSkyWithLandingSiteQuake { get; } = new LandingSiteEscapeSetup();

    /// <summary>Composes the room's moving sky backgrounds.</summary>
    public static RoomSetupBehavior SpawnScrollingSkyBands { get; } = new SkyBandsSetup();

    /// <summary>Composes the Tourian statue room around its effect's water surface.</summary>
    public static RoomSetupBehavior RunStatueUnlockingAnimations { get; } = new StatueUnlockingSetup();

    /// <summary>Holds the pre-Phantoon room's projectile placement.</summary>
    public static RoomSetupBehavior HoldPrePhantoonProjectilePlace { get; } = new PrePhantoonProjectileSetup();

    /// <summary>Spawns the Shaktool room controller.</summary>
    public static RoomSetupBehavior SpawnShaktoolController { get; } = new ShaktoolControllerSetup();

    /// <summary>Marks the room's area map as acquired.</summary>
    public static RoomSetupBehavior SetCollectedMap { get; } = new CollectedMapSetup();

    /// <summary>Starts a continuous light horizontal quake and sets the Zebes timebomb story event.</summary>
    public static RoomSetupBehavior SetZebesTimebombEventAndLightHorizontalShaking { get; } = new TimebombEscapeSetup();

    /// <summary>Clears the diagonal escape quake and starts the light horizontal escape quake.</summary>
    public static RoomSetupBehavior SetLightHorizontalRoomShaking { get; } = new DiagonalClearingEscapeQuakeSetup("SetLightHorizontalRoomShaking", ZebesEscapeDefinitions.LightHorizontal);

    /// <summary>Starts the medium horizontal escape quake.</summary>
    public static RoomSetupBehavior SetMediumHorizontalRoomShaking { get; } = new EscapeQuakeSetup("SetMediumHorizontalRoomShaking", ZebesEscapeDefinitions.MediumHorizontal);

    /// <summary>Spawns the escape acid rise, clears the diagonal escape quake and starts the medium horizontal quake.</summary>
    public static RoomSetupBehavior MediumHorizontalShakingWithRisingAcid { get; } = new RisingAcidEscapeSetup();

    /// <summary>Composes the Ceres Station haze.</summary>
    public static RoomSetupBehavior SpawnCeresHaze { get; } = new CeresHazeSetup();

    /// <summary>Seals the Ceres elevator door during escape and composes the Ceres Station haze.</summary>
    public static RoomSetupBehavior SealCeresElevatorDoorAndSpawnHaze { get; } = new CeresElevatorEscapeSetup();

    private sealed partial class NoRoomSetup : RoomSetupBehavior
    {
        /// <summary>
        /// Overrides none of the hooks, so all three fall back to the base argument checks.
        /// </summary>
        public NoRoomSetup() : base("None")
        {
        }
    }

    private sealed partial class SkyBandsSetup : RoomSetupBehavior
    {
        /// <summary>
        /// Acts only in the composition hook.
        /// </summary>
        public SkyBandsSetup() : base("SpawnScrollingSkyBands")
        {
        }

        internal override void Compose(RoomSetupComposition composition)
        {
            Ensure.NotNull(composition).Scope.ComposeSkyBands();
        }
    }

    private sealed partial class CeresHazeSetup : RoomSetupBehavior
    {
        public CeresHazeSetup() : base("SpawnCeresHaze")
        {
        }

        internal override void Compose(RoomSetupComposition composition)
        {
            // Uses the shared tint choice, so this setup and the elevator setup always produce the
            // same haze for a given boss state.
            ComposeCeresHaze(composition);
        }
    }

    private sealed partial class CeresElevatorEscapeSetup : RoomSetupBehavior
    {
        public CeresElevatorEscapeSetup() : base("SealCeresElevatorDoorAndSpawnHaze")
        {
        }

        /// <summary>
        /// Composes the same haze as SpawnCeresHaze, then adds the door seal in the placement hook.
        /// </summary>
        internal override void Compose(RoomSetupComposition composition)
        {
            ComposeCeresHaze(composition);
        }

        internal override void PlaceRoomObjects(RoomSetupPlacing placing)
        {
            // The door is sealed against the level that is being placed.
            Ensure.NotNull(placing).RoomObjects.CeresEscape.SealElevatorDoor(placing.Level);
        }
    }

    private sealed partial class StatueUnlockingSetup : RoomSetupBehavior
    {
        public StatueUnlockingSetup() : base("RunStatueUnlockingAnimations")
        {
        }

        internal override void Compose(RoomSetupComposition composition)
        {
            Ensure.NotNull(composition);
            // The statue room is built around the live liquid surface from the room's effect
            // overlay. If the overlay has no such surface, an InvalidDataException is thrown, so
            // room data that pairs this setup with a surfaceless effect fails at load instead of
            // composing without a surface.
            if (!composition.FxOverlay.TryLiveSurface(out RoomLiquidSurfaceLine surface))
            {
                throw new InvalidDataException("The Tourian statue room's effect names no water surface.");
            }
            composition.Scope.ComposeTourianStatueRoom(surface);
        }
    }

    private sealed partial class EscapeQuakeSetup : RoomSetupBehavior
    {
        /// <summary>
        /// Fixed at construction, so each instance always starts the same quake.
        /// </summary>
        private readonly EarthquakeShake quake;

        public EscapeQuakeSetup(string name, EarthquakeShake quake) : base(name)
        {
            this.quake = quake;
        }

        /// <summary>
        /// Unlike DiagonalClearingEscapeQuakeSetup, this setup starts its quake without clearing
        /// the escape quake first.
        /// </summary>
        internal override void StartWithRoomEnemies(RoomSetupEnemiesLoaded loaded)
        {
            Ensure.NotNull(loaded).Enemies.Earthquake.ShakeIndefinitely(quake);
        }
    }

    private sealed partial class DiagonalClearingEscapeQuakeSetup : RoomSetupBehavior
    {
        private readonly EarthquakeShake quake;

        public DiagonalClearingEscapeQuakeSetup(string name, EarthquakeShake quake) : base(name)
        {
            this.quake = quake;
        }

        internal override void StartWithRoomEnemies(RoomSetupEnemiesLoaded loaded)
        {
            // The escape quake is cleared before the new quake starts. This call also performs the
            // null check that the next line relies on.
            ClearDiagonalQuake(Ensure.NotNull(loaded));
            loaded.Enemies.Earthquake.ShakeIndefinitely(quake);
        }
    }

    private sealed partial class LandingSiteEscapeSetup : RoomSetupBehavior
    {
        public LandingSiteEscapeSetup() : base("LandSkyWithLandingSiteQuake")
        {
        }

        /// <summary>
        /// Composes the same sky bands as SpawnScrollingSkyBands; the landing quake is added in the
        /// enemies hook.
        /// </summary>
        internal override void Compose(RoomSetupComposition composition)
        {
            Ensure.NotNull(composition).Scope.ComposeSkyBands();
        }

        internal override void StartWithRoomEnemies(RoomSetupEnemiesLoaded loaded)
        {
            Ensure.NotNull(loaded).Enemies.Earthquake.ShakeIndefinitely(ZebesEscapeDefinitions.LandingQuake);
        }
    }

    private sealed partial class TimebombEscapeSetup : RoomSetupBehavior
    {
        public TimebombEscapeSetup() : base("SetZebesTimebombEventAndLightHorizontalShaking")
        {
        }

        internal override void StartWithRoomEnemies(RoomSetupEnemiesLoaded loaded)
        {
            // Starts the quake first and then records the story event on the same system object.
            Ensure.NotNull(loaded).Enemies.Earthquake.ShakeIndefinitely(ZebesEscapeDefinitions.LightHorizontal);
            loaded.System.SetEvent(StoryEvent.ZebesTimebombSet);
        }
    }

    private sealed partial class RisingAcidEscapeSetup : RoomSetupBehavior
    {
        public RisingAcidEscapeSetup() : base("MediumHorizontalShakingWithRisingAcid")
        {
        }

        internal override void PlaceRoomObjects(RoomSetupPlacing placing)
        {
            // The acid rise is spawned in the placement hook, while its quake waits for the
            // enemies hook below.
            Ensure.NotNull(placing).RoomObjects.Tourian.SpawnEscapeAcidRise(placing.Level);
        }

        internal override void StartWithRoomEnemies(RoomSetupEnemiesLoaded loaded)
        {
            // Follows the same clear-then-start order as DiagonalClearingEscapeQuakeSetup, with
            // the medium horizontal quake hard-coded instead of passed in.
            ClearDiagonalQuake(Ensure.NotNull(loaded));
            loaded.Enemies.Earthquake.ShakeIndefinitely(ZebesEscapeDefinitions.MediumHorizontal);
        }
    }

    private sealed partial class MainstreetEscapeSetup : RoomSetupBehavior
    {
        public MainstreetEscapeSetup() : base("OpenRescuedAnimalsPassageAndQuake")
        {
        }

        internal override void PlaceRoomObjects(RoomSetupPlacing placing)
        {
            // The passage is spawned during placement, and its quake starts separately once the
            // enemies are loaded.
            Ensure.NotNull(placing).RoomObjects.EscapeAnimals.SpawnCrateriaMainstreetEscapePassage(placing.Level);
        }

        internal override void StartWithRoomEnemies(RoomSetupEnemiesLoaded loaded)
        {
            Ensure.NotNull(loaded).Enemies.Earthquake.ShakeIndefinitely(ZebesEscapeDefinitions.MainstreetQuake);
        }
    }

    private sealed partial class OldTourianEscapeShaftWallSetup : RoomSetupBehavior
    {
        public OldTourianEscapeShaftWallSetup() : base("AutoDestroyWallDuringEscape")
        {
        }

        internal override void PlaceRoomObjects(RoomSetupPlacing placing)
        {
            Ensure.NotNull(placing).RoomObjects.Tourian.SpawnOldTourianEscapeShaftWall(placing.Level);
        }
    }

    private sealed partial class EscapeAnimalWallSetup : RoomSetupBehavior
    {
        public EscapeAnimalWallSetup() : base("TurnWallIntoShotBlocksDuringEscape")
        {
        }

        internal override void PlaceRoomObjects(RoomSetupPlacing placing)
        {
            Ensure.NotNull(placing);
            // The wall position is fixed at room block coordinates (15, 10). Level.GridBlock
            // converts them into the level's grid block before the wall is spawned there.
            placing.RoomObjects.EscapeAnimals.SpawnCrittersEscapeWall(placing.Level, placing.Level.GridBlock(new Position16<RoomBlocks>(15, 10)));
        }
    }

    private sealed partial class ShaktoolControllerSetup : RoomSetupBehavior
    {
        public ShaktoolControllerSetup() : base("SpawnShaktoolController")
        {
        }

        internal override void PlaceRoomObjects(RoomSetupPlacing placing)
        {
            // Unlike the other spawn calls in this file, this one receives the placing context's
            // Scrolls rather than its Level.
            Ensure.NotNull(placing).RoomObjects.Shaktool.SpawnShaktoolRoomController(placing.Scrolls);
        }
    }

    private sealed partial class CollectedMapSetup : RoomSetupBehavior
    {
        public CollectedMapSetup() : base("SetCollectedMap")
        {
        }

        internal override void PlaceRoomObjects(RoomSetupPlacing placing)
        {
            // Marks the map for the room's own area, so the same setup works in any area's room
            // that uses it.
            Ensure.NotNull(placing).System.SetAreaMapAcquired(placing.Room.Area);
        }
    }

    private sealed partial class PrePhantoonProjectileSetup : RoomSetupBehavior
    {
        public PrePhantoonProjectileSetup() : base("HoldPrePhantoonProjectilePlace")
        {
        }

        internal override void StartWithRoomEnemies(RoomSetupEnemiesLoaded loaded)
        {
            // This is this setup's only override; it acts once the room's enemies are loaded.
            Ensure.NotNull(loaded).Enemies.LoaderHooks.HoldPrePhantoonRoomProjectilePlace();
        }
    }
}
