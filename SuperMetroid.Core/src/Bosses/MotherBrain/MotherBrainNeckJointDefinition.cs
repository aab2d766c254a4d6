namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>A neck joint's distance from its root and its exposure.</summary>
internal readonly partial record struct MotherBrainNeckJointDefinition(int Distance, MotherBrainNeckJointExposure Exposure);
