/*
 * Declares Chozo statue sites, hand admission reasons, Lower Norfair hand phases, carry poses,
 * statue cue kinds and segments, and Tourian dust segments. It also declares a room-service
 * interface that adds a Samus control lock to the room scroll services.
 */
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Enemies.Chozo;

public enum ChozoStatueSite
{
	WreckedShip,
	LowerNorfair
}

internal enum ChozoHandAdmission
{
	AreaBossDefeated,
	SpaceJumpCollected
}

internal enum LowerNorfairChozoHandPhase
{
	Starting,
	Waiting,
	Lowered
}

/// <summary>
/// The four stride poses follow the four grip poses and take values 4 to 7.
/// </summary>
public enum ChozoCarryPose
{
	Reaching,
	Closing,
	Gripping,
	Holding,
	StrideWeightShift,
	StrideLift,
	StrideSwing,
	StridePlant
}

internal enum ChozoStatueCueKind
{
	AwaitHand,
	PlayFootstepSound,
	PlayGrabSound,
	ReleaseSamus,
	SetLoweredAcidPosition,
	StartLoweringAcid,
	UnlockSamus
}

internal enum ChozoStatueSegment
{
	LowerNorfairIdle,
	LowerNorfairActivated,
	LowerNorfairFlexing,
	LowerNorfairRelease,
	WreckedShipIdle,
	WreckedShipActivated,
	WreckedShipFlexing,
	WreckedShipWalkingWithSamus,
	WreckedShipSettingSamusDown
}

/// <summary>
/// Implementers must also supply every member of the room scroll services interface this one
/// extends.
/// </summary>
public interface IChozoStatueRoomServices : Rooms.Scrolling.IRoomScrollServices
{
	ISamusControlLock SamusControls { get; }
}

internal enum ChozoTourianDustSegment
{
	Footsteps,
	TourianDescentDust,
	TourianDescentDustEnd
}
