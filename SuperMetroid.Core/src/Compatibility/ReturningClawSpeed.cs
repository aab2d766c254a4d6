namespace SuperMetroid.Core.Compatibility;

using System;

// A claw's speed in 256ths of a pixel an update, slowed while flying out and sped up while coming back.
public readonly partial record struct ReturningClawSpeed
{
    // One update either way changes the speed by 32/256 of a pixel.
    private const int ChangePerUpdate = 0x20;
    // A pixel spans 256 parts.
    private const int PartsPerPixel = 0x100;
    /// <summary>
    /// Coming back, speed wraps here, so 0xFFE0 sped up becomes 0.
    /// </summary>
    private const int SpeedRange = 0x10000;

    private readonly int _twoHundredFiftySixths;

    /// <summary>
    /// Rejects any speed outside 0 to 0xFFFF.
    /// </summary>
    private ReturningClawSpeed(int twoHundredFiftySixths)
        => _twoHundredFiftySixths = Ensure.BetweenInclusive(0, 0xFFFF, twoHundredFiftySixths);

    /// <summary>
    /// Whole pixels up to 255 only, so 255 gives 0xFF00.
    /// </summary>
    public static ReturningClawSpeed FromPixels(int pixels)
        => new(Ensure.BetweenInclusive(0, 0xFF, pixels) * PartsPerPixel);

    /// <summary>
    /// Drops the fraction: 0x1F0 gives 1.
    /// </summary>
    public int WholePixels => _twoHundredFiftySixths / PartsPerPixel;

    public bool IsAtRest => _twoHundredFiftySixths == 0;

    public ReturningClawSpeed SlowedFlyingOut()
    {
        // Below 0x20 one slowdown would go under zero, so it throws.
        if (_twoHundredFiftySixths < ChangePerUpdate)
            throw new InvalidOperationException($"A claw flying out at {_twoHundredFiftySixths}/256 pixels an update would pass rest without stopping.");
        return new(_twoHundredFiftySixths - ChangePerUpdate);
    }

    public ReturningClawSpeed SpedUpComingBack() => new((_twoHundredFiftySixths + ChangePerUpdate) % SpeedRange);
}
