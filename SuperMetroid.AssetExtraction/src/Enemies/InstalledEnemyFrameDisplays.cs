/*
 * Builds the enemy display catalogue from two binding maps, one for frames drawn by ordinary
 * spritemaps and one for extended frames. Displays registers each ordinary and extended frame
 * once, records which of them put something on screen, and merges both maps into one binding
 * table. FrameNames filters an enemy's frames through Composed. The two lazy frame tables are
 * static, so all instances share them.
 */
using System.Collections.Frozen;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.AssetExtraction.World.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Drawing;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// The completed enemy display catalogue: spritemaps for the ordinary frames, the extended frames convolution assembled for the
/// rest.
/// </summary>
internal sealed partial class InstalledEnemyFrameDisplays
{
	/// <summary>
	/// Each map binds an enemy frame to the frame whose display it uses.
	/// </summary>
	private readonly Dictionary<EnemyFrameId, EnemyFrameId> ordinary;
	private readonly Dictionary<EnemyFrameId, EnemyFrameId> extended;

	internal InstalledEnemyFrameDisplays(Dictionary<EnemyFrameId, EnemyFrameId> ordinary, Dictionary<EnemyFrameId, EnemyFrameId> extended)
	{
		this.ordinary = ordinary;
		this.extended = extended;
	}

	internal static InstalledEnemyFrameDisplays Of(EnemySpritemapCatalog spritemaps, EnemyExtendedFrameCatalog extendedFrames) =>
		new(spritemaps.selection.DisplayFrames, extendedFrames.selection.DisplayFrames);

	/// <summary>The screen-carrying frames and the displays bound to them.</summary>
	internal EnemyFrameDisplays Displays()
	{
		HashSet<EnemyFrameId> frames = [];
		HashSet<EnemyFrameId> containing = [];
		Dictionary<EnemyFrameId, EnemyFrameId> displays = [];
		foreach (var frame in OrdinaryFrames.Value)
		{
			Install(frames, frame);
			// Frames that draw nothing are still registered but are left out of the
			// screen-carrying set.
			if (!CommonEnemyEmptyFrames.DrawsNothing(frame)) containing.Add(frame);
		}
		foreach (var (frame, name) in ExtendedFrames.Value)
		{
			Install(frames, frame);
			// An extended frame drawn only on BG2 is registered but not counted as
			// screen-carrying.
			if (!EnemyExtendedFrameBounds.IsBg2Only(name)) containing.Add(frame);
		}
		// A frame bound by both maps throws instead of one binding silently winning.
		foreach (var (enemy, display) in ordinary.Concat(extended))
			if (!displays.TryAdd(enemy, display))
				throw new InvalidDataException($"The enemy display bindings bind enemy frame {enemy} twice.");
		return new(frames, containing, displays);
	}

	/// <summary>The composed frames of an enemy, each by its ROM name.</summary>
	internal IEnumerable<string> FrameNames(EnemyDefinitionId enemy) =>
		EnemyDefinitionFrameDefinitions.Frames.TryGetValue(enemy, out var frames)
		? frames.Where(Composed).Select(EnemySheetDefinitions.FrameName)
		: [];

	/// <summary>
	/// A frame counts when its ordinary binding names a spritemap frame. Failing that, it uses its
	/// extended binding, or itself if it is non-empty and extended, and that frame must not be
	/// BG2-only.
	/// </summary>
	private bool Composed(EnemyFrameId frame) =>
		ordinary.TryGetValue(frame, out var display) && OrdinaryFrames.Value.Contains(display)
		|| (extended.TryGetValue(frame, out display) && ExtendedFrames.Value.ContainsKey(display) ? display : !CommonEnemyEmptyFrames.IsEmpty(frame) && ExtendedFrames.Value.ContainsKey(frame) ? frame : (EnemyFrameId?)null) is { } convolved
		&& !EnemyExtendedFrameBounds.IsBg2Only(ExtendedFrames.Value[convolved]);

	private static readonly Lazy<HashSet<EnemyFrameId>> OrdinaryFrames = new(() =>
	{
		HashSet<EnemyFrameId> frames = [];
		foreach (var frame in EnemySpritemapDefinitions.Frames.Select(frame => frame.Frame)) frames.Add(frame);
		return frames;
	});

	private static readonly Lazy<Dictionary<EnemyFrameId, EnemyFrameName>> ExtendedFrames =
		new(() => EnemyExtendedFrameDefinitions.Frames.ToDictionary(frame => frame.Frame));

	private static void Install(HashSet<EnemyFrameId> frames, EnemyFrameId frame)
	{
		// A frame seen twice, across or within the lists, is rejected.
		if (!frames.Add(frame))
			throw new InvalidDataException($"Enemy frame {frame} is both an ordinary and an extended frame.");
	}
}
