using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Fx.PaletteFx;

/// <summary>
/// Complete frame-sequence layout for one catalogue control.
/// </summary>
/// <param name="Effect">
/// ASM identity made explicit by the constructor argument to <c>AddFrame</c>.
/// </param>
/// <param name="FirstFrame">
/// First colour frame emitted by the call once control values are filled in.
/// </param>
/// <param name="FrameCount">
/// Number of phases until the call reaches its own close or enclosing return.
/// Center-out calls may include intermediate close layouts.
/// Active-group controls include the direct-colour retirement frame.
/// </param>
/// <param name="Layout">
/// Every colour slot supplied before that termination, in writing order.
/// Duplicate writes are preserved as separate entries.
/// </param>
internal readonly partial record struct ColourEffectRecordRun(
    ColourEffectId Effect,
    int FirstFrame,
    int FrameCount,
    IReadOnlyList<PaletteFxRecordPart> Layout);
