/*
 * Holds fixed counts for Ceres door colors: 15 setup colors, and eight animation steps of six
 * colors each.
 */
namespace SuperMetroid.AssetExtraction.Areas.Ceres.Artwork;

using System.Collections.Frozen;
using System.Collections.Immutable;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.AssetExtraction.Areas.Ceres;
using SuperMetroid.AssetExtraction.Assets;

public static partial class CeresDoorVisualDefinitions {
	/// <summary>
	/// Setup colors are counted apart from the animated entries.
	/// </summary>
	public const int SetupColorCount = 15;
	/// <summary>
	/// 8 steps of 6 colors give 48 animated color entries.
	/// </summary>
	public const int AnimationStepCount = 8;
	public const int AnimationColorCount = 6;
}
