/*
 * Runs a room's lava-escape sequence based on Samus's position, her items and story events. A
 * placement set up after the outran event is recorded is deleted. Otherwise it becomes an escape
 * object holding this controller. Each Try method reads Samus's current state and, on success,
 * writes to the shared room liquid. MarkEscaped records the event that stops later setups.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Rooms.RoomObjects;

internal sealed partial class SpeedBoosterEscapeObjects(
    IRoomSamusAccess samus,
    IStoryEvents events,
    IRoomLiquid liquid,
    IRoomEarthquakeWriter earthquake) : IStateGraphNode
{
    private readonly IRoomSamusAccess _samus = samus;
    private readonly IStoryEvents _events = events;
    private readonly IRoomLiquid _liquid = liquid;
    private readonly IRoomEarthquakeWriter _earthquake = earthquake;

    internal void SetupSpeedBoosterEscape(RoomObjectPlace place)
    {
        Ensure.NotNull(place);
        // Once the escape is recorded, later setups remove the placement.
        if (_events.Has(StoryEvent.OutranSpeedBoosterLavaquake)) place.Delete();
        else place.Become(new SpeedBoosterEscapeObject(this));
    }

    internal bool TryStartLavaquake()
    {
        IRoomLiquid liquid = _liquid;
        // Without the item, the liquid is halted and the quake stopped before failure is reported.
        if (!_samus.Current.CollectedItems.HasAny(SamusEquipmentFlags.SpeedBooster))
        {
            liquid.HaltLiquid();
            _earthquake.Stop();
            return false;
        }
        // Fails without changing the speed when the liquid has no target surface.
        if (liquid.TargetSurface is null) return false;
        liquid.SetLiquidSpeed(SpeedBoosterEscapeDefinitions.InitialLavaquakeVelocity);
        return true;
    }

    internal bool TryStartLavaMoving()
    {
        IRoomLiquid liquid = _liquid;
        // Succeeds only once Samus's whole X is 2784 or less.
        if (_samus.Current.Position.X.Whole > 2784) return false;
        liquid.EndLiquidWaitNextUpdate();
        return true;
    }

    internal bool TryRaiseLava(SpeedBoosterEscapeStageDefinition rise)
    {
        IRoomLiquid liquid = _liquid;
        // Samus must be at or west of the stage threshold. For example, with the eastern stage and
        // Samus at X 1800, the check against 1835 passes, and a base Y of 500 exceeds 447, so the
        // level snaps to 447 before the speed is set.
        if (_samus.Current.Position.X.Whole > rise.TargetSamusX) return false;
        // A missing base Y, or one lower than the stage's highest surface (a larger Y), is set to
        // that surface. A surface that is already higher keeps its level.
        if (liquid.BaseY is not { } baseY || baseY.Whole > rise.HighestLavaSurfaceY) liquid.SetLiquidLevel(rise.HighestLavaSurfaceY);
        liquid.SetLiquidSpeed(rise.YVelocity);
        return true;
    }

    internal void MarkEscaped()
    {
        _events.Set(StoryEvent.OutranSpeedBoosterLavaquake);
    }
}

internal sealed partial record SpeedBoosterEscapeSetup : RoomObjectPlacementSetup
{
    internal override RoomObjectKind Kind => RoomObjectKind.SpeedBoosterEscape;
    internal override void SetUp(IRoomObjectFamilySetups setups) => setups.SetUpSpeedBoosterEscape();
}

internal readonly partial record struct SpeedBoosterEscapeStageDefinition(int TargetSamusX, int HighestLavaSurfaceY, SignedEightEight YVelocity);

internal static partial class SpeedBoosterEscapeStageDefinitions
{
    internal static readonly SpeedBoosterEscapeStageDefinition EasternCheckpoint = new(
        1835, 447, SignedEightEight.FromPixelFraction(-11, 16));
    internal static readonly SpeedBoosterEscapeStageDefinition CentralCheckpoint = new(
        1290, 359, SignedEightEight.FromPixelFraction(-7, 8));
    internal static readonly SpeedBoosterEscapeStageDefinition WesternCheckpoint = new(
        580, 256, SignedEightEight.FromPixelFraction(-7, 8));
    /// <summary>
    /// The stages run east to west, and each threshold X and highest surface Y is smaller than the
    /// one before.
    /// </summary>
    internal static readonly ImmutableArray<SpeedBoosterEscapeStageDefinition> Stages =
        [EasternCheckpoint, CentralCheckpoint, WesternCheckpoint];
}

internal static partial class SpeedBoosterPickupDefinitions
{
    /// <summary>
    /// Negative, so the liquid moves toward smaller Y.
    /// </summary>
    internal static SignedEightEight LavaRiseVelocity { get; } = SignedEightEight.FromPixelFraction(-1, 8);
}
