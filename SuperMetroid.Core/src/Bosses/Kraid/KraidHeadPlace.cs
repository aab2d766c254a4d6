namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// A snapshot of Kraid's open-mouth head: the shared open/close
/// animation and how far through it the head has popped out.
/// </summary>
internal readonly partial record struct KraidHeadPlace(
    KraidHeadSegment Animation,
    int Step);
