namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>The tube phase a wounded-brain sequence hands on to the next, as WoundedBrainTransit carries it.</summary>
internal enum WoundedBrainTubePhase
{
}
