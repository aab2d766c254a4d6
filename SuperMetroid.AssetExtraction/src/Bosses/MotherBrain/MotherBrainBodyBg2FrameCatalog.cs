using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using System.Collections.Immutable;
using System.IO;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>Compiled Mother Brain body BG2 production writes.</summary>
public sealed partial class MotherBrainBodyBg2FrameCatalog
{
	internal EnemyBg2FrameCatalog Writes { get; }

	private MotherBrainBodyBg2FrameCatalog(
		EnemyBg2FrameCatalog frames) =>
		Writes = frames;

	/// <summary>Loads archived Mother Brain body BG2 artwork.</summary>
	/// <param name="json">The bosses archive JSON document.</param>
	/// <returns>A production write catalog.</returns>
	public static MotherBrainBodyBg2FrameCatalog Load(
		Stream json)
	{
		// The literal 3 equals MotherBrainBodyBg2FrameDefinitions.Version. Changing one alone
		// makes the catalog and the definitions disagree.
		return new MotherBrainBodyBg2FrameCatalog(
			EnemyBg2Frames.Load(
				json,
				MotherBrainBodyBg2FrameDefinitions.Frames,
				3,
				"Mother Brain body"));
	}
}
