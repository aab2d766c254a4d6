using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Enemies.Animals;

/// <summary>
/// Pairs one trailing echo's room place with its current echo state.
/// </summary>
internal sealed partial record DachoraTrailEcho(RoomEnemyPlace Place, DachoraEchoState State);
