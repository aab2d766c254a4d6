namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The frames a Samus eater is drawn with.</summary>
public enum SamusEaterDraw
{
    WhiteEngafEye,
    RedLoadOfLungs,
    RedOpeningLungs,
    RedRestoringLungs,
    EnemyLoadOfLungs,
    EnemyOpeningLungs,
    EnemyRestoringLungs1,
    EnemyRestoringLungs2,
    FloorIdle,
    FloorTeethPeeking,
    FloorTeethBared,
    FloorFangsOut,
    CeilingIdle,
    CeilingTeethPeeking,
    CeilingTeethBared,
    CeilingFangsOut,
}
