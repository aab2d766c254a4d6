namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>The two globs of a Fake Kraid spit, launched near first.</summary>
internal enum FakeKraidSpit
{
    Near,
    Far,
}
