using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Enemies;

/// <summary>The game's master frame counters as a room update reads them.</summary>
internal readonly partial record struct FrameCounters(ShortFrameCount ShortCounter);
