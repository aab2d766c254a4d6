using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.Core.Spatial;

/// <summary>
/// A whole number of values arranged around a turn, each owning an equal
/// arc of it, answered by the arc an angle falls in, measured from a start.
/// </summary>
internal sealed partial class TurnArcs<T>
{
  private readonly T[] _values;

  internal TurnArcs(TrigonometryAngle start, params T[] values)
  {
    _ = Ensure.NotNull(values);

    const int StepsPerTurn = 256;

    // Length is checked first because a modulo by 0 would throw. Eight values give 32-step arcs,
    // while 3 values are rejected.
    if (values.Length == 0 || StepsPerTurn % values.Length != 0)
    {
      throw new ArgumentException($"{values.Length} arcs do not divide a turn of {StepsPerTurn} steps evenly.", nameof(values));
    }

    Start = start;
    // The spread copies the array, so later changes to the caller's array do not move the arcs.
    _values = [.. values];
  }

  internal TrigonometryAngle Start { get; }

  internal IReadOnlyList<T> InTurnOrder => _values;

  /// <summary>
  /// The angle is measured from Start, and the subtraction wraps.
  /// </summary>
  internal T At(TrigonometryAngle angle) =>
    _values[(angle - Start).ToAngle().Sector(_values.Length)];

  internal T At(RotationAngle angle) => At(angle.ToTrigonometryAngle());
}
