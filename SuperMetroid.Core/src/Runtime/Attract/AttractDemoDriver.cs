using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.World;

namespace SuperMetroid.Core.Runtime.Attract;

/// <summary>
/// Runs an attract demo inside a gameplay runtime: stages the scene's room, Samus and loadout, and
/// on each frame of Samus's phases lets the scene's recorded input drive her in place of the
/// player's, until the frame puts the player's input back.
/// </summary>
internal sealed partial class AttractDemoDriver : IAttractSamusInput, IStateGraphNode
{
    private readonly AttractDemoDriverDependencies dependencies;

    internal AttractDemoDriver(AttractDemoDriverDependencies dependencies) =>
        this.dependencies = Ensure.NotNull(dependencies);

    public bool IsAttractDemo => dependencies.AttractSession.IsAttractDemo;

    /// <summary>
    /// Stages <paramref name="scene"/>: a fresh Samus with the scene's loadout, the scene's room
    /// through its door at its camera position, the room setup, the HUD, and the recorded input.
    /// </summary>
    internal void InitializeAttractDemo(AttractDemoScene scene)
    {
        Ensure.NotNull(scene);
        SamusFrameState player = dependencies.Player;
        SamusState samus = dependencies.RoomLoader.InitializeSamus();
        samus.EquippedItems = samus.CollectedItems = scene.Items;
        samus.CollectedBeams = scene.CollectedBeams;
        samus.EquippedBeams = scene.EquippedBeams;
        samus.Missiles = samus.MaxMissiles = scene.Missiles;
        samus.SuperMissiles = samus.MaxSuperMissiles = scene.SuperMissiles;
        samus.PowerBombs = samus.MaxPowerBombs = scene.PowerBombs;
        samus.Health = samus.MaxHealth = scene.Health;
        samus.Position = FixedPosition<RoomPixels>.FromWhole(scene.Samus.Position);
        player.Samus = samus;
        scene.Samus.Setup.Apply(samus);
        samus.PreviousHealthForHurtCheck = samus.Health;
        samus.SelectBeam();

        // The room state is chosen from the events and bosses, so they are set before the room
        // is selected.
        if (scene.RoomSetup == AttractDemoRoomSetup.DefeatedKraid)
            dependencies.System.RecordBossesDefeated(AreaId.Brinstar, DefeatedBosses.AreaBoss);
        RoomScope loaded = dependencies.RoomLoader.LoadRoom(
            scene.Door,
            dependencies.RoomLoader.LoadSelectedRoom(scene.Room),
            scene.CameraPosition,
            RoomViewportLoadMode.DisplayInitialViewport);
        if (scene.RoomSetup == AttractDemoRoomSetup.ChargeBeamScroll)
            loaded.Camera.Scrolls.SetRoomScreen(AttractDemoDefinitions.ChargeBeamClosedScreen, RoomScrollState.Closed);
        if (scene.RoomSetup == AttractDemoRoomSetup.KraidTimer)
            loaded.Enemies.AttractDemoHooks.StartKraidPhaseWait(AttractDemoDefinitions.KraidPhaseWaitUpdates);

        SamusSuitShade.Show(player.Colours, samus.EquippedItems);
        SamusPoseMetadata.RefreshCollisionRadii(samus);
        SamusPresentation.InitializeAnimation(samus);
        player.PreviousMovementTypeForXray = SamusPoseMetadata.ReadMovementType(samus);
        player.GroundedSamusMovementEnabled = true;
        dependencies.HudSetup.InitializeHud(new HudSnapshot(
            samus.Health, samus.MaxHealth,
            samus.Missiles, samus.MaxMissiles,
            samus.SuperMissiles, samus.MaxSuperMissiles,
            samus.PowerBombs, samus.MaxPowerBombs,
            samus.EquippedItems, HudItem.Beam,
            samus.ReserveEnergy, samus.ReserveTankMode));
        dependencies.FrameBoundary.PublishWhileLoading();
        dependencies.AttractSession.Input = new AttractDemoInput(scene);
    }

    /// <summary>
    /// Steps the recording one frame and puts its actions in place of the player's; outside a demo
    /// nothing changes.
    /// </summary>
    public void BeginAttractSamusInput()
    {
        if (dependencies.AttractSession.Input is not { } input) return;
        RestoreAttractPlayerInput();
        input.Step();
        dependencies.AttractSession.InputRestore =
            dependencies.PlayerActions.UseDemoInput(input.Script.Held, input.Script.NewlyPressed);
    }

    /// <summary>Puts the player's own actions back; repeated calls do nothing.</summary>
    internal void RestoreAttractPlayerInput()
    {
        dependencies.AttractSession.InputRestore?.Dispose();
        dependencies.AttractSession.InputRestore = null;
    }
}
