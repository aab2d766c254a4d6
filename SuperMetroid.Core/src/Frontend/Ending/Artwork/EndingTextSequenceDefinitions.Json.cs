/*
 * Resolves each ending text sequence to the lines it draws from a loaded EndingTypewriterText, and
 * lists which sequences end by showing the item percentage.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Core.Frontend.Ending.Artwork;

/// <summary>Maps ending text sequences to committed source text sections.</summary>
public static class EndingTextSequenceDefinitions 
{
	/// <summary>
	/// The two progression-message sequences and NewItemPercentage reuse the Thanks lines. Any
	/// value outside the named cases throws ArgumentOutOfRangeException.
	/// </summary>
	public static IReadOnlyList<string> Lines(this EndingTextSequence self, EndingTypewriterText text) => self switch
	{
			EndingTextSequence.AboutSuperMetroidPart1 => text.AboutSuperMetroidPart1,
			EndingTextSequence.AboutSuperMetroidPart2 => text.AboutSuperMetroidPart2,
			EndingTextSequence.Thanks => text.Thanks,
			EndingTextSequence.AndYouOnly => text.AndYouOnly,
			EndingTextSequence.HoldingUsePage31ProgressionMessage or EndingTextSequence.HoldingUsePage32ProgressionMessage or EndingTextSequence.NewItemPercentage => text.Thanks,
			EndingTextSequence.RomancingSaSaREnd => text.RomancingSaSaREnd,
			_ => throw new ArgumentOutOfRangeException(nameof(self)),
		};

	/// <summary>
	/// Only HoldingUsePage32ProgressionMessage is listed. The animation builder adds the percentage
	/// cue and a 128 pause for it, and EndingTypewriter reports TypesItemPercentage from it.
	/// </summary>
	public static readonly EndingTextSequence[] HoldingPercentage = [EndingTextSequence.HoldingUsePage32ProgressionMessage];
}
