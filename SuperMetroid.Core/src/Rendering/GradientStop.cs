using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Rendering;

/// <summary>
/// One gradient stop: from the given line, use this colour.
/// </summary>
public readonly partial record struct GradientStop(int Line, RgbColor Colour, GradientBlend Blend);
