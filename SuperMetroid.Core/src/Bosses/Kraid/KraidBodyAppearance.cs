namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>How Kraid's body shows: hidden, or drawn behind or in front of the sprites.</summary>
internal enum KraidBodyAppearance
{
    Hidden,
    BehindSprites,
    InFrontOfSprites,
}
