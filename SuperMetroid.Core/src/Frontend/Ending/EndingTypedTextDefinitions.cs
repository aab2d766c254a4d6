/*
 * Holds the update counts, spellings and clear-time cues used for the ending's typed text.
 */
namespace SuperMetroid.Core.Frontend.Ending;

internal static partial class EndingTypedTextDefinitions
{
	internal const int LetterUpdates = 8;
	internal const int LastLetterUpdates = 15;
	internal const int ClearTimeColumnUpdates = 8;
	/// <summary>
	/// Sixteen column periods: 8 × 16 = 128 updates.
	/// </summary>
	internal const int ClearTimeShownUpdates = ClearTimeColumnUpdates * 16;

	internal static IReadOnlyDictionary<EndingTypedText, string> Spellings { get; } = new Dictionary<EndingTypedText, string>
	{
		[EndingTypedText.OperationWas] = "THE OPERATION WAS",
		[EndingTypedText.CompletedSuccessfully] = "COMPLETED SUCCESSFULLY",
		[EndingTypedText.ClearTime] = "CLEAR TIME",
	};

	/// <summary>
	/// Five cues, in the order hours tens, hours units, colon, minutes tens, minutes units.
	/// </summary>
	internal static IReadOnlyList<EndingSceneCue> ClearTimeColumns { get; } =
	[
		EndingSceneCue.SpawnHoursTens,
		EndingSceneCue.SpawnHoursUnits,
		EndingSceneCue.SpawnColon,
		EndingSceneCue.SpawnMinutesTens,
		EndingSceneCue.SpawnMinutesUnits,
	];
}
