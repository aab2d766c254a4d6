namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>The two shades Kraid's hurt flash alternates between.</summary>
internal enum KraidHurtFlashShade
{
    BandColours,
    HurtColours,
}
