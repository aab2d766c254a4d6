/*
 * Holds a per-line scroll pattern made of a base scroll, a set of samples whose count is the
 * period, a phase that indexes one sample, and a line range from FirstLine to EndLine within 0 to
 * 224. The field initializers and the init accessors run the same range checks, so both the
 * primary constructor and with expressions reject an empty sample set or values out of range.
 * PhaseWhere is a static helper that returns a remainder from 0 to the period minus one.
 */
using System;
using System.Collections.Immutable;
using System.Linq;

namespace SuperMetroid.Core.Rendering
{
  public sealed partial record SampledScrollWave(int BaseScroll, ImmutableArray<int> Samples, int Phase, int FirstLine, int EndLine) : LineScroll, IStateGraphNode
  {
    private readonly int _baseScroll = BaseScroll;
    private readonly ImmutableArray<int> _samples = RequirePeriod(Samples);
    /// <summary>
    /// Phase indexes one sample, so it lies between 0 and the period minus one.
    /// </summary>
    private readonly int _phase = Ensure.BetweenInclusive(0, RequirePeriod(Samples).Length - 1, Phase, nameof(Phase));
    private readonly int _firstLine = Ensure.BetweenInclusive(0, 224, FirstLine, nameof(FirstLine));
    private readonly int _endLine = Ensure.BetweenInclusive(FirstLine, 224, EndLine, nameof(EndLine));

    public int BaseScroll
    {
      get => _baseScroll;
      init => _baseScroll = value;
    }

    public ImmutableArray<int> Samples
    {
      get => _samples;
      init
      {
        _samples = RequirePeriod(value);
        // Re-checks the current phase against the new period, so shortening Samples in a with
        // expression fails if Phase would index past the end; like EndLine, this depends on the
        // order of assignments.
        Ensure.BetweenInclusive(0, _samples.Length - 1, _phase, nameof(Phase));
      }
    }

    public int Phase
    {
      get => _phase;
      init => _phase = Ensure.BetweenInclusive(0, Samples.Length - 1, value, nameof(value));
    }

    public int FirstLine
    {
      get => _firstLine;
      init => _firstLine = Ensure.BetweenInclusive(0, 224, value, nameof(value));
    }

    public int EndLine
    {
      get => _endLine;
      // Checked against FirstLine as set when this runs, so in a with expression the order of
      // assignments matters.
      init => _endLine = Ensure.BetweenInclusive(FirstLine, 224, value, nameof(value));
    }

    public int Period => Samples.Length;

    public bool Equals(SampledScrollWave? other)
    {
      // SequenceEqual compares the sample values, because ImmutableArray equality compares the
      // underlying array reference and two copies with the same values would otherwise differ.
      return ReferenceEquals(this, other)
        || (other is not null
          && base.Equals(other)
          && BaseScroll == other.BaseScroll
          && Samples.SequenceEqual(other.Samples)
          && Phase == other.Phase
          && FirstLine == other.FirstLine
          && EndLine == other.EndLine);
    }

    public override int GetHashCode()
    {
      var hash = new HashCode();
      hash.Add(base.GetHashCode());
      hash.Add(BaseScroll);
      // Every sample value goes into the hash, so waves that are equal under SequenceEqual also
      // hash equally.
      foreach (int sample in Samples)
      {
        hash.Add(sample);
      }

      hash.Add(Phase);
      hash.Add(FirstLine);
      hash.Add(EndLine);
      return hash.ToHashCode();
    }

    public static int PhaseWhere(int sample, int line, int period)
    {
      int phase = (sample - line) % Ensure.BetweenInclusive(1, int.MaxValue, period, nameof(period));
      if (phase >= 0)
      {
        return phase;
      }

      return phase + period;
    }

    private static ImmutableArray<int> RequirePeriod(ImmutableArray<int> samples)
    {
      // Default and empty arrays both fail, so the period is at least one.
      if (samples.IsDefaultOrEmpty)
      {
        throw new ArgumentException("A sampled wave has at least one sample in its period.", nameof(samples));
      }

      return samples;
    }
  }
}
