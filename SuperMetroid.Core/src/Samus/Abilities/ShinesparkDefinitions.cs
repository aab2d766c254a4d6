namespace SuperMetroid.Core.Samus.Abilities;

using SuperMetroid.Core.Spatial;

/// <summary>Named reference constants for the Shinespark ability.</summary>
public static partial class ShinesparkDefinitions
{
    /// <summary>
    /// This is seven whole pixels with no fractional part. It is the only internal member here and
    /// uses the signed type, while the run speeds below are unsigned.
    /// </summary>
    internal static readonly SignedSixteenSixteen WindupInitialVerticalAcceleration =
        SignedSixteenSixteen.FromWholePixels(7);

    /// <summary>The energy needed to remain able to continue: below this the frozen leg is lost at the shinespark step, exactly like a refusal.</summary>
    public const int MinimumSustainingEnergy = 30;

    /// <summary>
    /// How long the stored-shine clock runs, in frames: three seconds of timer, and the matching vertical
    /// blink duration.
    /// </summary>
    public const int StoredShineFrames = 180;

    /// <summary>
    /// How long the stored-shine alarms stay silent when the clock starts: the starting moment plays no
    /// sound, the first blink ten frames later.
    /// </summary>
    public const int StoredShineSoundDelayFrames = 10;

    /// <summary>How long the leg windup's up phase lasts before the shinespark proper begins.</summary>
    public const int WindupFrames = 30;

    /// <summary>How long the leg freezes when one resumes after a wind-up save-and-load.</summary>
    public const int WindupShadeFrames = 60;

    /// <summary>How long the leg freezes when a shinespark proper begins.</summary>
    public const int SparkShadeFrames = 15;

    /// <summary>How long the leg freezes when a shinespark proper ends.</summary>
    public const int FinishedShadeFrames = 1;

    /// <summary>
    /// The freeze the crash position write also pauses: the echo shot and the beam head, frozen for the
    /// crash's half-second hold.
    /// </summary>
    public const int CrashHoldFrames = 30;

    /// <summary>
    /// The smallest arm reach the energy-control crash writes: a short windup's own first reach, and the
    /// reach the diagonal step hands on.
    /// </summary>
    public const int CrashRadiusStep = 4;

    /// <summary>The middle orbit reach the wind-up and simple-forward crashes write.</summary>
    public const int CrashOrbitStartRadius = 12;

    /// <summary>The horizontal lag the most-previous path keeps, in pixels.</summary>
    public const int MostPreviousXLag = 15;

    /// <summary>The vertical lag the most-previous path keeps, in pixels.</summary>
    public const int MostPreviousYLag = 14;

    /// <summary>The facing-direction angle the diagonal origins departed along turns the other way round the circle.</summary>
    public static readonly RotationAngle CrashOrbitTurn = RotationAngle.FromSteps(4);

    /// <summary>The lengthwise speed a released windup begins its run at.</summary>
    public static readonly UnsignedSixteenSixteen WindupRunSpeed = UnsignedSixteenSixteen.FromWholePixels(8);

    /// <summary>The lengthwise speed a most-previous release begins its run at.</summary>
    public static readonly UnsignedSixteenSixteen MostRunSpeed = UnsignedSixteenSixteen.FromWholePixels(15);

    /// <summary>The height the most-previous path carries Samus up by each game frame, until she fits a shorter pose.</summary>
    public static readonly UnsignedSixteenSixteen MostRiseStep = UnsignedSixteenSixteen.FromWholePixels(14);

    /// <summary>The height the most-previous path forecasts per frame for the overhead check, one full pixel above the carried rise.</summary>
    public static readonly SignedSixteenSixteen MostRiseCollisionStep = SignedSixteenSixteen.FromWholePixels(15);

    /// <summary>How many game frames a released shinespark direct-hurt flash lasts.</summary>
    public const int MovingSparkHurtFlashCount = 8;

    /// <summary>The lengthwise per-frame distance the shinespark hunts out from 0 by until a room wall is nearer, in room-pixel subpixels.</summary>
    public const int EchoRadiusStep = 8;

    /// <summary>The lengthwise reach the echo path starts out with, the most a weaker requirement settles for, in room-pixel subpixels.</summary>
    public const int EchoScreenReach = 256;

    /// <summary>
    /// Only a name is registered, because this class holds constants and has no instance state to
    /// save. Nothing further runs when Begin returns false.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(ShinesparkDefinitions))) return;
        // The name is spelled out as a literal, so renaming or moving the class leaves the
        // registered name unchanged.
        __registry.Name(typeof(ShinesparkDefinitions), new StateGraphName("SuperMetroid.Core.Samus.Abilities.ShinesparkDefinitions"));
    }
}
