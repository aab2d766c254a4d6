using System;

namespace SuperMetroid.Core.Spatial;

/// <summary>
/// An angle, kept as the one whole number of a turn it is: 256 is one whole
/// turn, so 128 is a half-turn and 64 is a quarter-turn. Whether a rotation is
/// clockwise or counterclockwise is what <see cref="TurnedBySteps(int, RotationDirection)"/>
/// asks. Sine is added at <see cref="Trigonometry"/>.
/// </summary>
public readonly partial record struct TrigonometryAngle : IComparable<TrigonometryAngle>
{
  private const int StepsPerTurn = 256;
  // The eight compass directions, clockwise from up; each owns an eighth of
  // the turn, 32 steps wide.
  internal static readonly CompassDirection[] DirectionsClockwise =
    [
      CompassDirection.Up,
      CompassDirection.UpRight,
      CompassDirection.Right,
      CompassDirection.DownRight,
      CompassDirection.Down,
      CompassDirection.DownLeft,
      CompassDirection.Left,
      CompassDirection.UpLeft,
    ];
  /// <summary>
  /// Straight directions clockwise from up. Each owns a quarter, 64 steps.
  /// </summary>
  private static readonly StraightDirection[] StraightDirectionsClockwise =
    [
      StraightDirection.Up,
      StraightDirection.Right,
      StraightDirection.Down,
      StraightDirection.Left,
    ];

  public static TrigonometryAngle Zero { get; } = new(0);

  public static TrigonometryAngle QuarterTurn { get; } = new(StepsPerTurn / 4);

  /// <summary>
  /// This must stay below QuarterTurn, because static initializers run in textual order. Declared
  /// first, it would read QuarterTurn as 0.
  /// </summary>
  public static TrigonometryAngle HalfTurn { get; } = new(QuarterTurn.RawValue * 2);

  /// <summary>
  /// This compares raw values and does not wrap, so 255 ranks above 0 even though they are one step
  /// apart.
  /// </summary>
  public int CompareTo(TrigonometryAngle other) => RawValue.CompareTo(other.RawValue);

  public TrigonometryAngle(int rawValue)
  {
    // The checked cast throws OverflowException outside 0..255. Use Wrapped for an int that may be
    // out of range.
    RawValue = checked((byte)rawValue);
  }

  /// <summary>
  /// Being a byte, RawValue stays within 0..255 even when set through init.
  /// </summary>
  public byte RawValue { get; init; }

  /// <summary>
  /// A turn that wraps rather than overflowing: one of this length is eleven
  /// units and not 267, which is not a turn of anything.
  /// </summary>
  public static TrigonometryAngle Wrapped(int units) => new((byte)unchecked((sbyte)units));

  /// <summary>
  /// How far past the last half-turn this is: a half-turn is 128 units, the
  /// same unit as this value, so the remainder of a division by it is this
  /// angle's own units and needs no conversion. An angle that is exactly a
  /// half-turn is zero into one, not another half-turn.
  /// </summary>
  public int StepsIntoHalfTurn => RawValue % HalfTurn.RawValue;

  /// <summary>
  /// This angle folded into the first half-turn.
  /// </summary>
  public TrigonometryAngle IntoHalfTurn => new(StepsIntoHalfTurn);

  /// <summary>
  /// This is true for raw 0..63 and 128..191.
  /// </summary>
  public bool IsInFirstOrThirdQuarter => StepsIntoHalfTurn < QuarterTurn.RawValue;
  public bool IsInSecondHalf => RawValue >= HalfTurn.RawValue;

  /// <summary>
  /// <paramref name="magnitude"/> signed as this angle's sine is: negated in the second half turn.
  /// </summary>
  public int WithSineSign(int magnitude) => IsInSecondHalf ? -magnitude : magnitude;

  /// <inheritdoc cref="WithSineSign(int)"/>
  public SignedSixteenSixteen WithSineSign(SignedSixteenSixteen magnitude) => IsInSecondHalf ? -magnitude : magnitude;

  /// <summary>
  /// A positive delta turns counterclockwise and a negative one clockwise. The result wraps modulo
  /// 256.
  /// </summary>
  public TrigonometryAngle TurnedBySteps(int delta) =>
    Wrapped(RawValue + delta);

  // Turning by a number of steps, named the way a rotation direction is rather
  // than with a signed amount, for where the amount itself is the quantity
  // being turned.
  public TrigonometryAngle TurnedBySteps(int steps, RotationDirection direction) =>
    TurnedBySteps(direction switch
    {
      RotationDirection.Clockwise => -steps,
      RotationDirection.Counterclockwise => steps,
      _ => throw new ArgumentOutOfRangeException(nameof(direction), direction, "Not a rotation direction."),
    });

  public TrigonometryAngle TurnedBy(TrigonometryAngle turn) => Wrapped(RawValue + turn.RawValue);

  // The signed number of steps from the origin to this angle, the shorter
  // way round.
  public int StepsFrom(TrigonometryAngle origin) => unchecked((sbyte)(RawValue - origin.RawValue));

  // The index of the nearest of a number of evenly spaced directions, counted
  // from zero in this angle's own turning order.
  public int NearestDirection(int directions)
  {
    // directions must be 1 to 256, so RawValue * directions is at most 65280.
    Ensure.BetweenInclusive(1, StepsPerTurn, directions);

    // Adding 128 rounds to the nearest direction, and the modulo folds the top back to 0. For
    // example, raw 250 with 8 directions gives 2128 / 256 = 8, which becomes 0.
    return (RawValue * directions + 128) / StepsPerTurn % directions;
  }

  public static TrigonometryAngle operator +(TrigonometryAngle angle, TrigonometryAngle turn) =>
    angle.TurnedBy(turn);

  /// <summary>
  /// Subtraction wraps, so 10 - 20 is 246.
  /// </summary>
  public static TrigonometryAngle operator -(TrigonometryAngle angle, TrigonometryAngle turn) =>
    Wrapped(angle.RawValue - turn.RawValue);

  /// <summary>
  /// The ordering operators compare raw steps without wrapping, as CompareTo does.
  /// </summary>
  public static bool operator <(TrigonometryAngle left, TrigonometryAngle right) =>
    left.RawValue < right.RawValue;

  public static bool operator >(TrigonometryAngle left, TrigonometryAngle right) =>
    left.RawValue > right.RawValue;

  public static bool operator <=(TrigonometryAngle left, TrigonometryAngle right) =>
    left.RawValue <= right.RawValue;

  public static bool operator >=(TrigonometryAngle left, TrigonometryAngle right) =>
    left.RawValue >= right.RawValue;

  /// <summary>
  /// The same angle folded into the first half-turn.
  /// </summary>
  public TrigonometryAngle InFirstHalfTurn() => new(RawValue % HalfTurn.RawValue);

  /// <summary>
  /// The same angle taken in the second half-turn.
  /// </summary>
  internal TrigonometryAngle InSecondHalfTurn() =>
    new(RawValue % HalfTurn.RawValue + HalfTurn.RawValue);

  /// <summary>
  /// This angle, measured from up, folded into the half-turn on the given
  /// side.
  /// </summary>
  public TrigonometryAngle InHalfTurnToward(HorizontalDirection side)
  {
    // QuarterTurn - this gives the clockwise steps from up, wrapped.
    var fromUp = QuarterTurn - this;

    return side switch
    {
      HorizontalDirection.Left => QuarterTurn - fromUp.InSecondHalfTurn(),
      HorizontalDirection.Right => QuarterTurn - fromUp.InFirstHalfTurn(),
      _ => throw new ArgumentOutOfRangeException(nameof(side), side, "Undefined HorizontalDirection."),
    };
  }

  /// <summary>
  /// Adding 256 keeps the sum non-negative before the modulo. Raw 0 gives 64, which is Right; raw
  /// 192 gives 128, which is Down.
  /// </summary>
  private int StepsClockwiseFromUp =>
    (QuarterTurn.RawValue - RawValue + StepsPerTurn) % StepsPerTurn;

  // Each eighth is 32 steps, counted clockwise from up.
  public CompassDirection DirectionOfEighth() =>
    DirectionsClockwise[StepsClockwiseFromUp / 32];

  // The same eighths centred on each direction, 16 steps either side.
  public CompassDirection NearestDirection() =>
    DirectionsClockwise[(StepsClockwiseFromUp + 16) % StepsPerTurn / 32];

  // Quarters centred on each straight direction, 32 steps either side.
  public StraightDirection NearestStraightDirection() =>
    StraightDirectionsClockwise[(StepsClockwiseFromUp + 32) % StepsPerTurn / 64];

  /// <summary>
  /// This angle as a <see cref="RotationAngle"/>.
  /// </summary>
  public RotationAngle ToAngle() => RotationAngle.FromSteps(RawValue);

  public override string ToString() => $"{RawValue}/256 turn";
}
