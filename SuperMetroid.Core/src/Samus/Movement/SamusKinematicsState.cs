/*
 * Tracks Samus's movement state within a room: a fixed-point position, vertical velocity and
 * acceleration, a collision radius, a slope flag, and the solid enemies currently touched, keyed
 * by collision direction. Collision code can copy the movement fields into a separate probe and
 * test a move there without changing the live state. Forgetting a room's enemies withdraws the
 * wall-jump launch and clears every recorded contact.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Movement;

public sealed partial class SamusKinematicsState : IStateGraphNode
{
    /// <summary>
    /// Holds at most one enemy per direction, and a later record for the same direction replaces
    /// the earlier one.
    /// </summary>
    internal Dictionary<SamusCollisionDirection, ISolidEnemy> SolidEnemyContactsByDirection { get; } = [];

    internal WallJumpLaunchShake<ISolidEnemy> WallJumpLaunch { get; } = new();

    public IReadOnlyList<SolidEnemyCollisionBody> InteractiveEnemies { get; set; } = [];

    public IEnumerable<ISolidEnemy> SolidEnemyContacts => SolidEnemyContactsByDirection.Values;
    public FixedPosition<RoomPixels> Position { get; set; }
    public FixedVector<RoomPixels> ExtraDisplacement { get; set; }
    /// <summary>
    /// Starts with an X extent of 5 and a Y extent of 0, so until it is set the bottom boundary
    /// comes from the position's Y alone.
    /// </summary>
    public Extent16<RoomPixels> Radius { get; set; } = new(5, 0);
    public SamusVerticalVelocity VerticalVelocity { get; set; }
    internal bool TurnAtApex()
    {
        if (!VerticalVelocity.HasPassedApex)
            return false;

        VerticalVelocity = SamusVerticalVelocity.FallFromRest;
        return true;
    }
    public UnsignedSixteenSixteen YAcceleration { get; set; }
    public bool PositionAdjustedBySlope { get; internal set; }
    public int BottomBoundary =>
        TerrainScanEdges.Edge(Position.Y.Whole + Radius.Y);

    public Position16<RoomPixels> BottomPixel
    {
        get
        {
            var position = new Position16<RoomPixels>(
                Position.X.Whole,
                TerrainScanEdges.Edge(BottomBoundary - 1));
            return position;
        }
    }

    /// <summary>
    /// The probe gets no recorded contacts, no ExtraDisplacement and its own fresh wall-jump
    /// launch.
    /// </summary>
    internal SamusKinematicsState CreateCollisionProbe() =>
        new()
        {
            Position = Position,
            Radius = Radius,
            VerticalVelocity = VerticalVelocity,
            YAcceleration = YAcceleration,
            PositionAdjustedBySlope = PositionAdjustedBySlope,
            InteractiveEnemies = InteractiveEnemies
        };

    internal void RestOnSlope()
    {
        PositionAdjustedBySlope = true;
    }

    internal void LeaveSlope()
    {
        PositionAdjustedBySlope = false;
    }

    internal void RecordSolidEnemyCollision(
        SamusCollisionDirection direction,
        ISolidEnemy? solidEnemy)
    {
        // A null enemy removes whatever contact was recorded for that direction.
        if (solidEnemy is null)
        {
            SolidEnemyContactsByDirection.Remove(direction);
            return;
        }

        SolidEnemyContactsByDirection[direction] = solidEnemy;
    }

    internal bool DidCollideWithSolidEnemy(ISolidEnemy enemy)
    {
        Ensure.NotNull(enemy);
        // Matches by reference, so a separate but equal enemy object does not count.
        return SolidEnemyContactsByDirection.Values.Any(contact =>
            ReferenceEquals(contact, enemy));
    }

    internal void ClearSolidEnemyCollisions() =>
        SolidEnemyContactsByDirection.Clear();

    internal void ForgetUnloadedRoomEnemies()
    {
        WallJumpLaunch.Withdraw();
        ClearSolidEnemyCollisions();
    }
}
