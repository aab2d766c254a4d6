using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;
using System.Collections.Generic;

namespace SuperMetroid.Core.Bosses.MotherBrain;

// The Baby Metroid sequence's own numbers - the fixed room's geometry,
// the Sidehopper rendezvous point and how close counts as there, and the
// pauses and moves that make up the sequence.
//
// Kept apart from BabyMetroid itself so its Update can read as the
// sequence it carries out rather than drowned in those numbers.
internal static partial class BabyMetroidFightDefinitions
{
    internal const int ArenaLeftX = 512;

    internal static IReadOnlyList<Position16<RoomBlocks>> WallBlocks { get; } = [
        new(48, 3),
        new(31, 3)];

    internal static IReadOnlyList<Position16<RoomScreens>> ClosingScreens { get; } = [
        new(1, 0),
        new(3, 0)];

    // Where the two Sidehoppers meet up.
    internal static readonly Position16<RoomPixels> SidehopperRendezvous =
        new(584, 74);

    // How close Baby counts as being at that point.
    internal static readonly Extent16<RoomPixels> RendezvousReach = new(1, 1);

    // Where Baby hovers before latching onto Samus - 32 pixels above her.
    internal static readonly Offset16<RoomPixels> LatchOffset = new(0, -32);

    // The point Baby leaves the room by, and how close counts as there.
    internal static readonly Position16<RoomPixels> ExitPoint =
        OffRoomPlaces.Placed<RoomPixels>(new Offset16<RoomPixels>(-128, 64));

    /// <summary>
    /// Eight pixels each way, far looser than the one-pixel rendezvous reach.
    /// </summary>
    internal static readonly Extent16<RoomPixels> ExitReach = new(8, 8);

    // Where Baby keeps while following Samus.
    internal static readonly Offset16<RoomPixels> FollowOffset = new(0, -18);

    // The sequence's opening hold.
    internal const int EntranceDelayUpdates = 465;

    internal const int SidehopperDrainUpdates = 320;

    // The rise: how long it takes and the height it reaches.
    internal const int RiseUpdates = 193;
    internal const int RiseY = 104;

    internal const int PostDrainPauseUpdates = 121;

    internal const int FlyBesideUpdates = 89;

    internal const int BesideLeftX = -64;
    internal const int BesideLeftY = 100;
    internal const int BesideRightX = 96;
    internal const int BesideRightY = 104;

    internal const int HoldBeforeReleaseUpdates = 257;

    internal const int HoverLockReach = 8;

    /// <summary>
    /// At LockRise's 2 per update in reach, 256 takes at least 128 updates.
    /// </summary>
    internal const int HoverLockToChase = 256;
    /// <summary>
    /// Rising twice as fast as it decays, so each update out of reach undoes only half of one
    /// update in reach.
    /// </summary>
    internal const int LockRise = 2;
    internal const int LockDecay = 1;

    internal const int HoverUpdates = 32;
    internal const int HoverY = 80;

    internal const int FollowLockReach = 2;
    /// <summary>
    /// At LockRise's 2 per update in reach, 1024 takes at least 512 updates.
    /// </summary>
    internal const int FollowLockToLeave = 1024;
    internal const int FollowLeaveSamusX = 128;

    internal const int DrainStopHealth = 2;

    internal const int DrainShotCooldown = 8;
    internal static readonly UnsignedSixteenSixteen DrainFallSpeedLimit = UnsignedSixteenSixteen.FromWholePixels(4);
    /// <summary>
    /// Half of DrainFallSpeedLimit's 4 pixels.
    /// </summary>
    internal static readonly UnsignedSixteenSixteen DrainFallSpeed = UnsignedSixteenSixteen.FromWholePixels(2);

    internal const int DrainXSpeedDivisor = 2;

    /// <summary>
    /// Thirty of these 1/32-pixel steps make RecoilLimit's 15/16 pixel.
    /// </summary>
    internal static readonly SignedEightEight RecoilPerDamage = SignedEightEight.FromPixelFraction(1, 32);

    // The cap on the recoil push.
    internal static readonly SignedEightEight RecoilLimit = SignedEightEight.FromPixelFraction(15, 16);
    // The swallowed Samus's position relative to Baby.
    internal const int DrainAboveSamus = -20;

    /// <summary>
    /// Half the without-Varia amount below.
    /// </summary>
    internal const int DrainWithVaria = 2;

    internal const int DrainWithoutVaria = 4;
    internal const int CalmPulsePhaseUpdates = 11;

    /// <summary>
    /// Against the calm phase's 11 updates, a feeding phase runs over five times quicker.
    /// </summary>
    internal const int FeedingPulsePhaseUpdates = 2;
    internal const int PulsesPerCry = 4;
}
