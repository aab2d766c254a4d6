/*
 * Gathers the poses that a set of animation programs can reach, then trims a sprite family's frame
 * table to the poses that are both reached and drawn from that family. PosesOf follows each
 * program from its starting segment and merges every frame it yields into one set. Of takes such a
 * set and a predicate and copies the matching entries into a new record that keeps the source
 * family tag.
 */
using System;
using System.Collections.Generic;

using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;

using static SuperMetroid.Core.Ensure;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

internal sealed partial record class CinematicShownFrames(
	CinematicSpriteFamily Family,
	IReadOnlyDictionary<CinematicSpritePose, SuperMetroid.AssetExtraction.Artwork.SpriteComposition> Frames)
	: ICinematicSpriteFrames
{
	internal static HashSet<CinematicSpritePose> PosesOf<TAnimation, TCue>(
		CinematicAnimations<TAnimation, CinematicSpritePose, TCue> animations,
		IEnumerable<TAnimation> programs)
		where TAnimation : struct, Enum
	{
		Ensure.NotNull(animations, nameof(animations));
		var shown = new HashSet<CinematicSpritePose>();
		// The programs argument is null-checked inline. A pose reached by several programs is
		// stored once, because the result is a hash set.
		foreach (TAnimation program in Ensure.NotNull(programs, nameof(programs)))
		{
			var segmentFrames =
				SuperMetroid.AssetExtraction.Artwork.AnimationSegmentFrames.FramesOf(
					animations.Segments,
					animations.StartingWith(program));
			foreach (CinematicSpritePose frame in segmentFrames)
			{
				shown.Add(frame);
			}
		}
		return shown;
	}

	internal static CinematicShownFrames Of(ICinematicSpriteFrames family,
		IReadOnlySet<CinematicSpritePose> shown, Func<CinematicSpritePose, bool> drawsFromFamily)
	{
		Ensure.NotNull(family, nameof(family));
		Ensure.NotNull(shown, nameof(shown));
		Ensure.NotNull(drawsFromFamily, nameof(drawsFromFamily));
		var shownFamilyFrames =
			new Dictionary<CinematicSpritePose, SuperMetroid.AssetExtraction.Artwork.SpriteComposition>();
		foreach ((CinematicSpritePose pose, SuperMetroid.AssetExtraction.Artwork.SpriteComposition source) in family.Frames)
		{
			// The loop runs over family.Frames, so a shown pose that has no frame in this family
			// is dropped. A frame is kept only if the pose is shown and the predicate accepts it.
			if (shown.Contains(pose) && drawsFromFamily(pose))
			{
				shownFamilyFrames.Add(pose, source);
			}
		}
		return new CinematicShownFrames(family.Family, shownFamilyFrames);
	}
}
