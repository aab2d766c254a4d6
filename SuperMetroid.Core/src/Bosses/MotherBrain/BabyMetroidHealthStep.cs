namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The observables of the object step a wounded-brain pass selected, as WoundedBrainPass carries
/// them.
/// </summary>
internal readonly partial record struct BabyMetroidHealthStep;
