using System.IO;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>The palette sets each colouring is pictured in: the standard sets of the frames
/// that show it. <see cref="Of"/> checks that every frame is drawn in its standard colouring's
/// set, and that no frame keeps its own colours in a set that pictures one of its colourings,
/// unless that set is the colouring's own.</summary>
internal sealed partial class ColouringPictures<TColouring> : IStateGraphNode where TColouring : struct, Enum
{
	private readonly Dictionary<TColouring, SortedSet<int>> pictured;

	private ColouringPictures(Dictionary<TColouring, SortedSet<int>> pictured)
	{
		this.pictured = pictured;
	}

	/// <summary>The sets a colouring is pictured in, in ascending order; empty for a colouring
	/// no frame shows.</summary>
	internal SortedSet<int> SetsOf(TColouring colouring) =>
		pictured.TryGetValue(colouring, out SortedSet<int>? sets) ? sets : new SortedSet<int>();

	/// <summary>Builds the pictured sets from the frames' pictures, checking that no frame shows
	/// a colouring on tiles drawn in its own colours.</summary>
	/// <exception cref="InvalidDataException">Thrown for a frame that is not drawn in its
	/// standard colouring's set, or that keeps its own colours in a set one of its colourings is
	/// pictured in.</exception>
	internal static ColouringPictures<TColouring> Of(IReadOnlyList<ColouredFrame<TColouring>> frames,
		Func<TColouring, int> setOf)
	{
		Ensure.NotNull(frames);
		Ensure.NotNull(setOf);
		var pictured = new Dictionary<TColouring, SortedSet<int>>();
		foreach (ColouredFrame<TColouring> frame in frames)
		{
			int standard = setOf(frame.Standard);
			// Checked before any of this frame's sets are recorded.
			if (frame.Frame.Palette != standard)
				throw new InvalidDataException(
					$"Sheet frame {frame.Frame.Name} is not pictured in its standard colouring {frame.Standard}'s set {standard}.");
			foreach (TColouring colouring in frame.Colourings)
			{
				if (!pictured.TryGetValue(colouring, out SortedSet<int>? sets))
					pictured.Add(colouring, sets = new SortedSet<int>());
				// Records the frame's standard set, not the colouring's own. A frame drawn in set
				// 4 showing a colouring whose own set is 6 adds 4, and repeats collapse.
				sets.Add(standard);
			}
		}
		// Runs only once every frame's sets are recorded, since a frame can clash with a set a
		// later frame adds. The lookup cannot miss, because the first pass added every listed
		// colouring. Parts without their own palette are skipped, and a part in the colouring's
		// own set is allowed.
		foreach (ColouredFrame<TColouring> frame in frames)
			foreach (TColouring colouring in frame.Colourings)
				foreach (SpriteFramePart part in frame.Frame.Frame.Parts)
					if (part.Palette is { } set && pictured[colouring].Contains(set) && setOf(colouring) != set)
						throw new InvalidDataException(
							$"Sheet frame {frame.Frame.Name} keeps its own colours in set {set}, which its colouring {colouring}'s drawn shade shows in that colouring's colours.");
		return new ColouringPictures<TColouring>(pictured);
	}
}
