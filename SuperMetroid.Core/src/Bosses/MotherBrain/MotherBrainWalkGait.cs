using SuperMetroid.Core;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Forwards serves walks toward larger X, Backwards toward smaller X.
/// </summary>
internal readonly partial record struct MotherBrainWalkGait(
    MotherBrainBodySegment Forwards,
    MotherBrainBodySegment Backwards);
