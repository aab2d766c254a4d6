namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>
/// The priority pair a speaker plays with: the normal priority and the priority used while Samus is at low health.
/// </summary>
/// <param name="Normal">The priority the speaker uses under ordinary conditions.</param>
/// <param name="LowHealth">The priority the speaker uses while Samus is at low health.</param>
internal readonly partial record struct LowHealthPriorityPair(int Normal, int LowHealth);
