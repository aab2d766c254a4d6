using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Bosses.Crocomire;
using SuperMetroid.Core.Escape;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.Core.World.RoomStates;

/// <summary>
/// A room's main behavior — the one-per-room state machine that <see cref="Room.Main"/>
/// runs, distinct from its enemies, PLMs, and long-lived effects. An open, serializable set:
/// the static instances below are the engine's behaviors, and a room's mains are loaded from
/// data, constructed from a compositional parse tree through the
/// <see cref="IRoomMainParser"/> registry — each family (<see cref="ScrollingSkyRoomMain"/>,
/// <see cref="EscapeRoomMain"/>, …) takes the engine type it drives as a field.
/// </summary>
[StateGraph]
public abstract partial class RoomMainBehavior : IStateGraphNode
{
    /// <summary>Install this behavior's mains into the room-scope construction.</summary>
    internal abstract void Compose(RoomScopeConstruction scope);

    /// <summary>
    /// A null name is rejected here, so Name and ToString never return null.
    /// </summary>
    private protected RoomMainBehavior(string name) => Name = Ensure.NotNull(name);

    /// <summary>The behavior's name.</summary>
    public string Name { get; }

    /// <summary>
    /// The behavior's name is its text form.
    /// </summary>
    public override string ToString() => Name;

    /// <summary>The room main of a plain room — nothing runs.</summary>
    private sealed partial class NoRoomMain : RoomMainBehavior
    {
        public NoRoomMain()
            : base("None") { }

        /// <summary>
        /// Left empty on purpose, because a plain room installs no main.
        /// </summary>
        internal override void Compose(RoomScopeConstruction scope) { }
    }

    /// <summary>No room behavior at all.</summary>
    public static RoomMainBehavior None { get; } = new NoRoomMain();

    /// <summary>The specialized main for the single-<c>$0000</c>-row sky of <c>Land</c> (Parlor, Homing Geemer, Pit Room).</summary>
    public static RoomMainBehavior ScrollingSkyLand { get; } =
        new ScrollingSkyRoomMain(
            "ScrollingSkyLand",
            SuperMetroid.Core.Rooms.Scrolling.ScrollingSky.Land,
            explosions: null
        );

    /// <summary>The specialized main for the same-color two-row sky of <c>Ocean</c> (Ceres entrance, East/West Ocean, Crab Shaft — four of the six <c>Scrolling_Sky</c> callers).</summary>
    public static RoomMainBehavior ScrollingSkyOcean { get; } =
        new ScrollingSkyRoomMain(
            "ScrollingSkyOcean",
            SuperMetroid.Core.Rooms.Scrolling.ScrollingSky.Ocean,
            explosions: null
        );

    /// <summary>The outdoors-escape sky of <c>Land</c>: gated scrolling AND the two-timer explosion sequence ($9E57).</summary>
    public static RoomMainBehavior ScrollingSkyLandWithEscapeExplosions { get; } =
        new ScrollingSkyRoomMain(
            "ScrollingSkyLandWithEscapeExplosions",
            SuperMetroid.Core.Rooms.Scrolling.ScrollingSky.Land,
            EscapeExplosionSite.Outdoors
        );

    /// <summary>The outdoor-escape shaker with random explosions — Update_ScreenShake's countdown.</summary>
    public static RoomMainBehavior ShakeScreenWithRandomExplosions { get; } =
        new EscapeRoomMain(
            "ShakeScreenWithRandomExplosions",
            EscapeExplosionSite.Outdoors,
            diagonal: null
        );

    /// <summary>The Maridia Elevatube's pair of sine-wave background platforms (<c>RoomMain_Maridia2_Elevatube</c>).</summary>
    public static RoomMainBehavior MaridiaElevatube { get; } = new MaridiaElevatubeRoomMain();

    /// <summary>The Ceres Elevator Shaft's seven layers of rapidly-cycling blinds (<c>RoomMain_CeresElevatorShaft_Layers_01_02_03_04_05_06_07_Draw</c>).</summary>
    public static RoomMainBehavior CeresElevatorShaft { get; } = new CeresElevatorShaftRoomMain();

    /// <summary>The Ceres Pre-Elevator Hall's falling debris (<c>RoomMain_CeresPreElevatorHall_FallingDebris</c>).</summary>
    public static RoomMainBehavior SpawnCeresPreElevatorHallFallingDebris { get; } =
        new CeresFallingDebrisRoomMain();

    /// <summary>The Ceres exit's flashing sky and collapsing floor (<c>RoomMain_CeresRidleyGetaway</c>).</summary>
    public static RoomMainBehavior CeresRidleyGetaway { get; } = new CeresRidleyGetawayRoomMain();

    /// <summary>The standard inside-escape shaker: light horizontal, then the medium two-plane pop.</summary>
    public static RoomMainBehavior ShakeScreenLightHorizontalAndMediumDiagonal { get; } =
        new EscapeRoomMain(
            "ShakeScreenLightHorizontalAndMediumDiagonal",
            EscapeExplosionSite.Indoors,
            ZebesEscapeDefinitions.LightShakingTurnsMediumDiagonal
        );

    /// <summary>The indoor-escape shaker with random explosions ($A4F3's reset branch).</summary>
    public static RoomMainBehavior RandomEscapeExplosions { get; } =
        new EscapeRoomMain(
            "RandomEscapeExplosions",
            EscapeExplosionSite.Indoors,
            diagonal: null
        );

    /// <summary>Kraid's specialized shake: medium horizontal, then a strong diagonal core correction.</summary>
    public static RoomMainBehavior ShakeScreenMediumHorizontalAndStrongDiagonal { get; } =
        new EscapeRoomMain(
            "ShakeScreenMediumHorizontalAndStrongDiagonal",
            EscapeExplosionSite.Indoors,
            ZebesEscapeDefinitions.MediumShakingTurnsStrongDiagonal
        );

    /// <summary>Crocomire's arena room main ($B3EFD0): Crocomire's rumble over Crocomire's 4-side clamps. Reached through <see cref="IRoomMainOverRoomEnemies"/> — the rumble needs the enemies list.</summary>
    public static RoomMainBehavior CrocomireRoomShaking { get; } =
        new CrocomireRoomShakingRoomMain();

    /// <summary>Dachora's shaft's camera ($B96CB2): the north-position latch, then the screen clamped inside the pit.</summary>
    public static RoomMainBehavior DachoraShaftCamera { get; } = new DachoraShaftCameraRoomMain();

    /// <summary>A room main that installs the sky the room loader already built (<see cref="SkyDefinition"/> → <see cref="Rooms.Backgrounds.SkyBackground"/>) — exposing its lava level and its live fade weights — plus the explosion site it charges, if any.</summary>
    private sealed partial class ScrollingSkyRoomMain : RoomMainBehavior
    {
        private readonly SuperMetroid.Core.Rooms.Scrolling.ScrollingSky sky;

        /// <summary>Where the sky's explosion sites bank their charge — <c>null</c> when the sky emits none.</summary>
        private readonly EscapeExplosionSite? explosions;

        public ScrollingSkyRoomMain(
            string name,
            SuperMetroid.Core.Rooms.Scrolling.ScrollingSky sky,
            EscapeExplosionSite? explosions
        )
            : base(name)
        {
            this.sky = sky;
            this.explosions = explosions;
        }

        /// <summary>
        /// A null explosion site is passed through unchanged and means this sky emits no
        /// explosions. ScrollingSkyLand and ScrollingSkyLandWithEscapeExplosions share the same
        /// Land sky and differ only in this argument.
        /// </summary>
        internal override void Compose(RoomScopeConstruction scope) =>
            Ensure.NotNull(scope).ComposeSkyMain(sky, explosions);
    }

    /// <summary>The plain door-disable escape room main, optionally sharing a random-explosion site and requesting diagonal shaking during the door timer.</summary>
    private sealed partial class EscapeRoomMain : RoomMainBehavior
    {
        /// <summary>
        /// Null when this main shares no random-explosion site.
        /// </summary>
        private readonly EscapeExplosionSite? site;

        /// <summary>
        /// Null when no diagonal shaking is requested during the door timer.
        /// </summary>
        private readonly EscapeDiagonalShaking? diagonal;

        public EscapeRoomMain(
            string name,
            EscapeExplosionSite? site,
            EscapeDiagonalShaking? diagonal
        )
            : base(name)
        {
            this.site = site;
            this.diagonal = diagonal;
        }

        /// <summary>
        /// The site and the diagonal shake may each be null. ShakeScreenWithRandomExplosions and
        /// RandomEscapeExplosions differ only in the site they pass, Outdoors versus Indoors, and
        /// both leave the diagonal null.
        /// </summary>
        internal override void Compose(RoomScopeConstruction scope) =>
            Ensure.NotNull(scope).ComposeEscapeMain(site, diagonal);
    }

    /// <summary>The Maridia Elevatube's main — both sine-wave background platforms, and nothing else (<c>RoomMain_Maridia2_Elevatube</c>).</summary>
    private sealed partial class MaridiaElevatubeRoomMain : RoomMainBehavior
    {
        public MaridiaElevatubeRoomMain()
            : base("MaridiaElevatube") { }

        /// <summary>
        /// Only the two sine-wave platforms are installed, and nothing else is added to the room.
        /// </summary>
        internal override void Compose(RoomScopeConstruction scope) =>
            Ensure.NotNull(scope).ComposeElevatubeMain();
    }

    /// <summary>The Ceres Elevator Shaft's main — only its filler's seven-layer bracketing; its background is bare, its music is the door transition's (<c>RoomMain_CeresElevatorShaft_Layers_01_02_03_04_05_06_07_Draw</c>).</summary>
    private sealed partial class CeresElevatorShaftRoomMain : RoomMainBehavior
    {
        public CeresElevatorShaftRoomMain()
            : base("CeresElevatorShaft") { }

        internal override void Compose(RoomScopeConstruction scope)
        {
            // The scope may have no elevator-shaft state. In that case this main installs nothing
            // and does not fail, unlike the Crocomire main, which throws on missing state.
            CeresElevatorShaftRoomMainState? blinds = Ensure.NotNull(scope).CeresElevatorShaft;
            if (blinds is not null)
            {
                scope.ComposeElevatorShaftMain(blinds);
            }
        }
    }

    /// <summary>The Ceres debris hall's main — only its falling debris, which nothing clears afterward (<c>RoomMain_CeresPreElevatorHall_FallingDebris</c>).</summary>
    private sealed partial class CeresFallingDebrisRoomMain : RoomMainBehavior
    {
        /// <summary>
        /// This name differs from the class name. As with every instance here, it matches the
        /// static property that exposes the behavior, SpawnCeresPreElevatorHallFallingDebris.
        /// </summary>
        public CeresFallingDebrisRoomMain()
            : base("SpawnCeresPreElevatorHallFallingDebris") { }

        internal override void Compose(RoomScopeConstruction scope) =>
            Ensure.NotNull(scope).ComposeFallingDebrisMain();
    }

    /// <summary>The Ceres exit's main: the mother brain style flash over the collapsing floor, both installed every frame (<c>RoomMain_CeresRidleyGetaway</c>).</summary>
    private sealed partial class CeresRidleyGetawayRoomMain : RoomMainBehavior
    {
        public CeresRidleyGetawayRoomMain()
            : base("CeresRidleyGetaway") { }

        internal override void Compose(RoomScopeConstruction scope)
        {
            // With no floor in the scope, nothing is installed and the room runs without the
            // getaway main.
            RoomFloor? floor = Ensure.NotNull(scope).Floor;
            if (floor is not null)
            {
                scope.ComposeRidleyGetawayMain(floor);
            }
        }
    }

    /// <summary>Crocomire's room main: nothing of its own to schedule — it exists to ask the room's enemies for the room's state (<see cref="IRoomMainOverRoomEnemies"/>), so its Compose does nothing. A room whose enemies set up no Crocomire is refused as invalid data.</summary>
    private sealed partial class CrocomireRoomShakingRoomMain : RoomMainBehavior, IRoomMainOverRoomEnemies
    {
        public CrocomireRoomShakingRoomMain()
            : base("CrocomireRoomShaking") { }

        /// <summary>
        /// Compose only checks the scope. Crocomire's rumble needs the room's enemy list, so the
        /// real work happens in ComposeOverRoomEnemies. A caller that runs only Compose installs
        /// nothing for this room.
        /// </summary>
        internal override void Compose(RoomScopeConstruction scope) => Ensure.NotNull(scope);

        public void ComposeOverRoomEnemies(RoomScopeConstruction scope, RoomEnemySystem enemies)
        {
            Ensure.NotNull(scope);
            // The rumble is installed only when the enemies' room-main hooks carry a non-null
            // Crocomire. The enemy list itself must not be null.
            if (Ensure.NotNull(enemies).RoomMainHooks.Crocomire is { } crocomire)
            {
                scope.ComposeCrocomireRumbleMain(crocomire);
                // Returning here keeps a successful install from falling through to the throw
                // below.
                return;
            }

            // A Crocomire room whose enemies register no Crocomire hook is rejected as invalid
            // data rather than left running without a rumble.
            throw new InvalidDataException("The Crocomire room's enemies set up no Crocomire.");
        }
    }

    /// <summary>Dachora's shaft's main: the north-position latch, then the screen clamped inside the pit.</summary>
    private sealed partial class DachoraShaftCameraRoomMain : RoomMainBehavior
    {
        public DachoraShaftCameraRoomMain()
            : base("DachoraShaftCamera") { }

        /// <summary>
        /// The Dachora shaft's camera latch and pit clamp are both installed by this single scope
        /// call.
        /// </summary>
        internal override void Compose(RoomScopeConstruction scope) =>
            Ensure.NotNull(scope).ComposeDachoraShaftCameraMain();
    }
}
