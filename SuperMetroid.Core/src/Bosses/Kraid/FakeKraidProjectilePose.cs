namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>The poses of Fake Kraid's projectiles, each held as a single frame.</summary>
internal enum FakeKraidProjectilePose
{
    Spit,
    SpikeLeft,
    SpikeRight,
}
