/*
 * Models a band of screen lines split by ordered gradient stops and closed by a bottom line. The
 * constructor rejects any stops or bottom that break the ordering, so Top can index the first stop
 * directly, and equality and hashing compare contents rather than array identity.
 */
using System;
using System.Collections.Immutable;

namespace SuperMetroid.Core.Rendering
{
  public sealed partial record ScreenGradient : IStateGraphNode
  {
    private readonly ImmutableArray<GradientStop> _stops;
    private readonly int _bottom;

    public ImmutableArray<GradientStop> Stops => _stops;

    public int Top => Stops[0].Line;

    public int Bottom => _bottom;

    public ScreenGradient(ImmutableArray<GradientStop> stops, int bottom)
    {
      if (stops.IsDefaultOrEmpty)
      {
        throw new ArgumentException("A gradient has at least one stop.", nameof(stops));
      }

      if (stops[0].Line < 0)
      {
        throw new ArgumentException("A gradient's first stop begins on the screen.", nameof(stops));
      }

      for (int i = 1; i < stops.Length; i++)
      {
        if (stops[i].Line <= stops[i - 1].Line)
        {
          throw new ArgumentException("A gradient's stops begin on successively lower lines.", nameof(stops));
        }
      }

      if (bottom <= stops[stops.Length - 1].Line || bottom > 224)
      {
        throw new ArgumentOutOfRangeException(nameof(bottom), bottom, "A gradient's band ends below its last stop and on the screen.");
      }

      _stops = stops;
      _bottom = bottom;
    }

    public bool Equals(ScreenGradient? other)
    {
      if (other is not null && Bottom == other.Bottom)
      {
        // ImmutableArray equality checks the underlying array reference, so the stops are compared
        // element by element.
        return Stops.AsSpan().SequenceEqual(other.Stops.AsSpan());
      }

      return false;
    }

    public override int GetHashCode()
    {
      var hash = new HashCode();
      // Mixes Bottom and every stop in order, matching what Equals compares.
      hash.Add(Bottom);
      foreach (GradientStop stop in Stops)
      {
        hash.Add(stop);
      }

      return hash.ToHashCode();
    }
  }
}
