namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>Which of the room's colours Crocomire's death has changed: none, the wall spikes, or the wall spikes and the skeleton's arm.</summary>
internal enum CrocomireDeathColours
{
    None,
    WallSpikes,
    WallSpikesAndSkeletonArm,
}
