/*
 * Describes the two Phantoon door terrain changes and the event raised when one happens. Each
 * change is a single frame that draws its matching door shape at one fixed room block.
 */
namespace SuperMetroid.Core.Bosses.Phantoon;

using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

public sealed partial record PhantoonDoorChanged(PhantoonDoorChange Change) : EnemyPassEvent;

internal static partial class PhantoonDoorChangeDefinitions
{
    /// <summary>
    /// Room-block position shared by both changes; Spawn turns it into the level's grid block.
    /// </summary>
    internal static readonly Position16<RoomBlocks> Block = new(0, 6);

    /// <summary>
    /// Only FightDoor and RestoredDoor have entries, and each wraps one frame naming its own draw.
    /// </summary>
    internal static readonly IdentityTable<PhantoonDoorChange, TerrainChange> Changes = new(
        new Dictionary<PhantoonDoorChange, TerrainChange>
        {
            [PhantoonDoorChange.FightDoor] = new(
                1,
                [
                    new TerrainChangeFrame(
                        PhantoonDoorDraws.Family.Of(PhantoonDoorDraw.FightDoor),
                        1
                    )
                ]
            ),
            [PhantoonDoorChange.RestoredDoor] = new(
                1,
                [
                    new TerrainChangeFrame(
                        PhantoonDoorDraws.Family.Of(PhantoonDoorDraw.RestoredDoor),
                        1
                    )
                ]
            )
        }
    );
}
