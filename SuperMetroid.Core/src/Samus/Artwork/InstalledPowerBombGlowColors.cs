using System;
using System.IO;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>
/// The colours a Power Bomb explosion's tinted overlay is filled with, one per radius of each step.
/// </summary>
[StateGraph]
public sealed partial class InstalledPowerBombGlowColors
{
	private readonly RgbColor[] preExplosion;
	private readonly RgbColor[] explosion;

	internal InstalledPowerBombGlowColors(RgbColor[] preExplosion, RgbColor[] explosion)
	{
		// Each array must hold exactly as many colours as the format counts for its sequence.
		if (preExplosion.Length != PowerBombGlowColorFormat.Count(PowerBombGlowSequence.PreExplosion)
			|| explosion.Length != PowerBombGlowColorFormat.Count(PowerBombGlowSequence.Explosion))
			throw new InvalidDataException(
				"Power Bomb explosion colours require one colour per radius step of each sequence.");

		// The arrays are kept by reference, so the caller's later writes into them show through.
		this.preExplosion = preExplosion;
		this.explosion = explosion;
	}

	/// <summary>The colour a step's overlay is filled with at the given radius.</summary>
	public RgbColor Resolve(PowerBombGlowSequence sequence, int index)
	{
		// Any sequence other than PreExplosion reads the explosion colours.
		var colours = sequence == PowerBombGlowSequence.PreExplosion ? preExplosion : explosion;

		if (index < 0 || index >= colours.Length)
			throw new ArgumentOutOfRangeException(nameof(index));

		return colours[index];
	}
}
