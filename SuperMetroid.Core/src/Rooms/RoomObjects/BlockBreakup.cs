/*
 * Names how a bombed block's reveal is drawn, the block size arrangements and the contact crumble
 * kinds.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

internal enum RoomObjectBombedRevealDraw
{
    CrumbleSingle,
    PowerBomb,
    SuperMissile,
}

internal enum RoomObjectFrameRun
{
    Frames,
}

internal enum BlockArrangement
{
    Single,
    Horizontal,
    Vertical,
    Square,
}

/// <summary>
/// Has the same order and values 0–7 as SpecialBlockReaction's crumble members.
/// </summary>
public enum ContactCrumbleBlock
{
    Respawning1x1,
    Respawning2x1,
    Respawning1x2,
    Respawning2x2,
    Permanent1x1,
    Permanent2x1,
    Permanent1x2,
    Permanent2x2,
}
