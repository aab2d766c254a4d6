using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.Core.Fx.ColourEffects;

// The timeline frames the colour-effect owners -- the suit palette, the shutter-open flash and
// enemies' glows -- present this update.
internal sealed partial class ColourEffectFramesOnOwners
{
	internal List<ShownColourEffectFrame> Suit { get; } = new List<ShownColourEffectFrame>();

	internal List<ColourEffectFrame> ShutterFlash { get; } = new List<ColourEffectFrame>();

	internal List<ShownEnemyGlow> Glows { get; } = new List<ShownEnemyGlow>();

	/// <summary>
	/// Empties all three lists but keeps the instances, so the getter-only properties always return
	/// the same lists.
	/// </summary>
	internal void Clear()
	{
		Suit.Clear();
		ShutterFlash.Clear();
		Glows.Clear();
	}
}
