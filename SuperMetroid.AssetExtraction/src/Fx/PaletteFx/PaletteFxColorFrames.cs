  using SuperMetroid.Core;
  using SuperMetroid.Core.Fx.ColourEffects;

  using System;

  namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

  /// <summary>An Event's color-FX frames, assuming each shows one mutually sequential palette record.</summary>
  [StateGraph]
  public readonly partial record struct PaletteFxColorFrames(int FirstRecord, int FrameCount, int ColorsPerFrame)
  {
    /// <summary>The frames of the effect's colour-effect animation's frame-addressed period, checking the records' order.</summary>
    public static PaletteFxColorFrames Of(ColourEffectId effect, int colorsPerFrame) => Run(effect, 0, PaletteFxRecords.FrameCount(effect), colorsPerFrame);
    /// <summary>The frames a contiguous run from a first frame, checking the records' order.</summary>
    public static PaletteFxColorFrames Run(ColourEffectId effect, int first, int count, int colorsPerFrame)
    {
      // An empty run has no first record to anchor on, so it fails here rather than yielding
      // frames that address nothing.
      if (count is 0)
        throw new InvalidOperationException($"Colour effect {effect} shows no record from frame {first}.");
      // The first frame's record anchors the run. If it is 40 and count is 3, frames must show 40,
      // 41 and 42.
      var record = PaletteFxRecord.Of(new ColourEffectFrame(effect, first)).Record;
      // Frame 0 is the anchor, so the check starts at offset 1.
      for (var frame = 1; frame < count; frame++)
        if (PaletteFxRecord.Of(new ColourEffectFrame(effect, first + frame)).Record != record + frame)
          throw new InvalidOperationException($"Colour effect {effect} shows {new ColourEffectFrame(effect, first + frame)} out of its records' order.");
      // Only the first record is kept, because Frame relies on FirstRecord + frame matching the
      // records checked above.
      return new(record, count, colorsPerFrame);
    }

    /// <summary>The given frame's record, indexed from the Event's start.</summary>
    public PaletteFxRecord Frame(int frame) => frame >= 0 && frame < FrameCount ? new PaletteFxRecord(FirstRecord + frame) : throw new ArgumentOutOfRangeException(nameof(frame));
    /// <summary>The given frame's slot's colour.</summary>
    public PaletteFxColorKey Color(int frame, int color) =>
      color >= 0 && color < ColorsPerFrame ? new PaletteFxColorKey(Frame(frame), color) : throw new ArgumentOutOfRangeException(nameof(color));
  }
