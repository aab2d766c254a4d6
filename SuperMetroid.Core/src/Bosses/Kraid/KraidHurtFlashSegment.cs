namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>The segments of Kraid's hurt flash: flashing, then settled.</summary>
internal enum KraidHurtFlashSegment
{
    Flashing,
    Settled,
}
