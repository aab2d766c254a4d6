using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Beetom;

/// <summary>
/// Reverse-engineered beetom motion constants and tuning. Constant initializers stay here instead
/// of in the behavior type.
/// </summary>
internal static partial class BeetomMotionDefinitions
{
  /// <summary>Proximity radius (<c>$12</c>) in each axis: 96 units.</summary>
  internal const int ProximityDistance = 96;

  /// <summary>
  /// Button presses required inside the approved turn windows (<c>$E500&lt;$40</c>). Pressing
  /// in the crawl's synchronized update does not count (<c>$E88D</c>).
  /// </summary>
  internal const int MashCount = 64;

  /// <summary>Idle when the proximity countdown expires (<c>$E501=33</c>).</summary>
  internal const int IdleDuration = 33;

  /// <summary>Crawl iteration bound (<c>$E509=65</c>).</summary>
  internal const int CrawlDuration = 65;

  /// <summary>
  /// Horizontal reach of each ledge indicator beyond a resting footing corner (<c>$E64E</c>).
  /// </summary>
  internal const int LedgeProbeReach = 8;

  /// <summary>
  /// Vertical reach of each ledge indicator below the leg-top line (<c>$E6A9</c>).
  /// </summary>
  internal const int LedgeProbeDrop = 1;

  /// <summary>Short jump speed consumed marks (<c>$E71C</c>).</summary>
  internal const int ShortHopMarks = 4;

  /// <summary>Long jump speed consumed marks (<c>$E785</c>).</summary>
  internal const int LongHopMarks = 5;

  /// <summary>Initial lunge speed consumed marks (<c>$E7F0</c>).</summary>
  internal const int LungeRisingMarks = 5;

  /// <summary>Lunge fall speed gained marks (<c>$E93A</c>).</summary>
  internal const int LungeFallingMarks = 3;

  /// <summary>Throw descent speed gained marks (<c>$EB63</c>).</summary>
  internal const int FlungFallingMarks = 1;

  /// <summary>
  /// How many rows above the leg top the drain targets (<c>$EBA7</c>): a tenancy that held on the
  /// body re-establishes there on the next quantum.
  /// </summary>
  internal const int DrainHoldAbove = 4;

  /// <summary>Vertical throw while metroid-touch escapes (<c>$EE43</c>).</summary>
  internal const int EscapeThrow = 16;

  /// <summary>Horizontal escape rebound away from the killed hazard (<c>$EE43+4</c>).</summary>
  internal const int EscapeRebound = 32;

  /// <summary>Vertical speed model upper bound (<c>$A363</c>).</summary>
  internal static readonly QuadraticSpeedCurvePlace MaximumYSpeedCurvePlace =
    QuadraticSpeedCurvePlace.FromMarks(64);

  /// <summary>
  /// Horizontal crawl speed, a quarter pixel per quantum (<c>$E8B8</c> with the $E000 correction).
  /// </summary>
  internal static SignedSixteenSixteen CrawlSpeed { get; } =
    SignedSixteenSixteen.FromPixelFraction(1, 4);

  /// <summary>Horizontal speed while jumping, a quarter pixel per quantum.</summary>
  internal static SignedSixteenSixteen HopSpeed { get; } =
    SignedSixteenSixteen.FromPixelFraction(1, 4);

  /// <summary>Horizontal speed while lunging (<c>$E7F0+26</c>).</summary>
  internal static SignedSixteenSixteen LungeSpeed { get; } =
    SignedSixteenSixteen.FromWholePixels(3);

  /// <summary>Initial fall speed while left at the end of a jump (<c>$E810</c>).</summary>
  internal static SignedSixteenSixteen DropSpeed { get; } =
    SignedSixteenSixteen.FromWholePixels(3);

  /// <summary>Initial vertical speed and opposing bias while thrown (<c>$E998 / $EB3C</c>).</summary>
  internal static SignedSixteenSixteen FlungSpeed { get; } =
    SignedSixteenSixteen.FromWholePixels(2);
}
