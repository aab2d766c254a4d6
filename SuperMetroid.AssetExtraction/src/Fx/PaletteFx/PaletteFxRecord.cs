using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

/// <summary>The number of a colour-effect frame's record among the PaletteFx records.</summary>
public readonly partial record struct PaletteFxRecord(int Record)
{
    /// <summary>The frame this record updates.</summary>
    public ColourEffectFrame Frame => PaletteFxRecords.FrameOf(this);
    /// <summary>The record covering <paramref name="frame"/>.</summary>
    public static PaletteFxRecord Of(ColourEffectFrame frame) => PaletteFxRecords.Of(frame);
}
