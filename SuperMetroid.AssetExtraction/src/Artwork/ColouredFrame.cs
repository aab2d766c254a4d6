using System;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>One sheet frame with its colourings — its standard colouring, to which the drawn
/// pixels are the baseline, and the colourings whose shades the same drawn pixels show too:
/// Samus at a to-be-filled save point, or while Crystal Flash swaps its ten blues, and Ridley
/// while his Suit Drain bars recolour him. Ordinary sheet frames have none.</summary>
internal sealed partial record ColouredFrame<TColouring>(SheetFrameSource Frame, TColouring Standard,
	IReadOnlyList<TColouring> Colourings) : IStateGraphNode where TColouring : struct, Enum;
