namespace SuperMetroid.Core.Samus.Projectiles;

using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Spatial;

/// <summary>The tuning values and sounds of the beam specials Samus's combined beams form.</summary>
public static partial class BeamComboDefinitions
{
    /// <summary>
    /// From 40, steps of 4 first pass the threshold of 45 at 48, after two steps. It takes 38 steps
    /// to go from 40 to 192.
    /// </summary>
    public const int PlasmaRadiusStep = 4;
    public const int PlasmaOuterRadius = 192;
    public const int PlasmaInnerThreshold = 45;
    public const int PlasmaStartRadius = 40;
    public const int IceOrbitRadius = 32;
    public const int IceOrbitLifetime = 600; // Each Ice circle runs on its own ten-second countdown.
    public const int IceSpreadStartRadius = 40;
    public const int IceSpreadRadiusStep = 8;
    public static readonly TrigonometryAngle OrbitTurnOn = new(4);
    /// <summary>
    /// Wrapped brings -4 into the angle range: the same-sized turn as OrbitTurnOn, the other way.
    /// </summary>
    public static readonly TrigonometryAngle OrbitTurnBack = TrigonometryAngle.Wrapped(-4);

    /// <summary>
    /// 600 updates, the same count as each Ice circle's lifetime.
    /// </summary>
    public const int WaveLifetime = 600;

    public const int SpazerCirclingRadius = 40;
    public static readonly TrigonometryAngle SpazerCirclingTurn = new(4);
    public const int SpazerFlyingStartRadius = 160,
        SpazerFlyingRadiusStep = 5; // Spazer's flying line, widening five pixels each step.
    public static readonly TrigonometryAngle SpazerFlyingTurn = new(2);
    /// <summary>
    /// The 232 pixels from the screen line of 16 to the end at 248 take 29 steps of 8.
    /// </summary>
    public const int SpazerFallingRadius = 96,
        SpazerFallScreenLine = 16,
        SpazerFallSideStep = 16,
        SpazerFallSpeed = 8,
        SpazerFallEndBelowCameraTop = 248;


    /// <summary>The height of the centre of Spazer's flight line.</summary>
    public const int SpazerFlightCentreHeight = 114;

    /// <summary>How far a projectile's centre may come from the screen's edges.</summary>
    public const int ViewLeftMargin = 32;
    /// <summary>
    /// The left margin and right reach bound a 256-pixel span. The top and bottom reach bound 240
    /// pixels.
    /// </summary>
    public const int ViewRightReach = 288;
    public const int ViewTopReach = 16, ViewBottomReach = 256;

    /// <summary>How fast a Wave crosses the screen, and how fast it accelerates up to that limit.</summary>
    public static readonly SignedEightEight WaveSpeedLimit = SignedEightEight.FromPixels(8),
        WaveAcceleration = SignedEightEight.FromPixelFraction(1, 4);

    /// <summary>The sound each combo plays when it is set off.</summary>
    internal static readonly IdentityTable<SamusComboKind, SoundEffectId> ActivationSounds = new(new Dictionary<SamusComboKind, SoundEffectId>
    {
        [SamusComboKind.Wave] = (SoundEffectId)SamusSound.WaveSpecialAttack,
        [SamusComboKind.Ice] = (SoundEffectId)SamusSound.IceSpecialAttack,
        [SamusComboKind.Spazer] = (SoundEffectId)SamusSound.SpazerSpecialAttack,
        [SamusComboKind.Plasma] = (SoundEffectId)SamusSound.PlasmaSpecialAttack,
    });

    /// <summary>Wave's pulse sound, and the stop that silences it when the Wave is removed.</summary>
    public static readonly SoundEffectId WavePulseSound = (SoundEffectId)SamusSound.WaveSpecialAttack, WaveRemovalStop = (SoundEffectId)SamusSoundStop.WaveSpecialAttack;
}
