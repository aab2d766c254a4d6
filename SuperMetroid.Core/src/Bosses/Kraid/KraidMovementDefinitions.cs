/*
 * Defines Kraid's walking pattern as six rows, one per horizontal position, each pairing its X
 * with a weighted draw over where to walk next and how long to pause there. Every row draws
 * through the same roll, KraidRandomRolls.SecondPhaseWalk, and lists five outcomes weighted 1, 1,
 * 1, 1 and 4, so the last outcome carries 4 of a total weight of 8. Every outcome targets one of
 * the six row positions, and none targets its own row's X, so each draw moves Kraid to a different
 * X that has a row of its own.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>Kraid's movement random draws and walk outcomes.</summary>
[StateGraph]
internal static partial class KraidMovementDefinitions
{
	/// <summary>
	/// The six X positions, 208 through 384, are the only positions any row sits at or walks to, so
	/// changing one moves both a row and every outcome that targets it.
	/// </summary>
	private const int LeftmostX = 208;
	private const int LeftX = 240;
	private const int MiddleX = 320;
	/// <summary>
	/// This is the only position exposed outside the class; it is also the X of the Starting row.
	/// </summary>
	internal const int StartingX = 352;
	private const int RightX = 368;
	private const int RightmostX = 384;
	/// <summary>
	/// The pause follows the destination alone: LeftX always gets MediumPause, StartingX and
	/// RightmostX get LongPause, and the other three X values get ShortPause.
	/// </summary>
	private const int LongPause = 344;
	private const int MediumPause = 256;
	private const int ShortPause = 44;

	/// <summary>
	/// Kept as a named field so callers can begin from it directly, and the same instance is reused
	/// as the fourth entry of Rows rather than being built twice.
	/// </summary>
	internal static readonly KraidMovementRow Starting = new(
		StartingX,
		new WeightedRandomChoice<KraidMovementChoice>(
			KraidRandomRolls.SecondPhaseWalk,
		[
			new WeightedRandomOutcome<KraidMovementChoice>(1, new KraidMovementChoice(LeftX, MediumPause)),
			new WeightedRandomOutcome<KraidMovementChoice>(1, new KraidMovementChoice(RightmostX, LongPause)),
			new WeightedRandomOutcome<KraidMovementChoice>(1, new KraidMovementChoice(LeftmostX, ShortPause)),
			new WeightedRandomOutcome<KraidMovementChoice>(1, new KraidMovementChoice(MiddleX, ShortPause)),
			new WeightedRandomOutcome<KraidMovementChoice>(4, new KraidMovementChoice(RightX, ShortPause))
		]));

	/// <summary>
	/// The rows are listed in ascending X order: 208, 240, 320, 352 (Starting), 368, 384. A new
	/// position needs its own row here and matching outcomes in the other rows.
	/// </summary>
	internal static readonly ImmutableArray<KraidMovementRow> Rows =
	[
		new(
			LeftmostX,
			new WeightedRandomChoice<KraidMovementChoice>(
				KraidRandomRolls.SecondPhaseWalk,
			[
				new WeightedRandomOutcome<KraidMovementChoice>(1, new KraidMovementChoice(LeftX, MediumPause)),
				new WeightedRandomOutcome<KraidMovementChoice>(1, new KraidMovementChoice(StartingX, LongPause)),
				new WeightedRandomOutcome<KraidMovementChoice>(1, new KraidMovementChoice(RightmostX, LongPause)),
				new WeightedRandomOutcome<KraidMovementChoice>(1, new KraidMovementChoice(MiddleX, ShortPause)),
				new WeightedRandomOutcome<KraidMovementChoice>(4, new KraidMovementChoice(RightX, ShortPause))
			])),
		new(
			LeftX,
			new WeightedRandomChoice<KraidMovementChoice>(
				KraidRandomRolls.SecondPhaseWalk,
			[
				new WeightedRandomOutcome<KraidMovementChoice>(1, new KraidMovementChoice(RightmostX, LongPause)),
				new WeightedRandomOutcome<KraidMovementChoice>(1, new KraidMovementChoice(RightmostX, LongPause)),
				new WeightedRandomOutcome<KraidMovementChoice>(1, new KraidMovementChoice(LeftmostX, ShortPause)),
				new WeightedRandomOutcome<KraidMovementChoice>(1, new KraidMovementChoice(RightX, ShortPause)),
				new WeightedRandomOutcome<KraidMovementChoice>(4, new KraidMovementChoice(RightX, ShortPause))
			])),
		new(
			MiddleX,
			new WeightedRandomChoice<KraidMovementChoice>(
				KraidRandomRolls.SecondPhaseWalk,
			[
				new WeightedRandomOutcome<KraidMovementChoice>(1, new KraidMovementChoice(LeftX, MediumPause)),
				new WeightedRandomOutcome<KraidMovementChoice>(1, new KraidMovementChoice(StartingX, LongPause)),
				new WeightedRandomOutcome<KraidMovementChoice>(1, new KraidMovementChoice(RightmostX, LongPause)),
				new WeightedRandomOutcome<KraidMovementChoice>(1, new KraidMovementChoice(LeftmostX, ShortPause)),
				new WeightedRandomOutcome<KraidMovementChoice>(4, new KraidMovementChoice(RightX, ShortPause))
			])),
		Starting,
		new(
			RightX,
			new WeightedRandomChoice<KraidMovementChoice>(
				KraidRandomRolls.SecondPhaseWalk,
			[
				new WeightedRandomOutcome<KraidMovementChoice>(1, new KraidMovementChoice(LeftX, MediumPause)),
				new WeightedRandomOutcome<KraidMovementChoice>(1, new KraidMovementChoice(RightmostX, LongPause)),
				new WeightedRandomOutcome<KraidMovementChoice>(1, new KraidMovementChoice(StartingX, LongPause)),
				new WeightedRandomOutcome<KraidMovementChoice>(1, new KraidMovementChoice(LeftmostX, ShortPause)),
				new WeightedRandomOutcome<KraidMovementChoice>(4, new KraidMovementChoice(MiddleX, ShortPause))
			])),
		new(
			RightmostX,
			new WeightedRandomChoice<KraidMovementChoice>(
				KraidRandomRolls.SecondPhaseWalk,
			[
				new WeightedRandomOutcome<KraidMovementChoice>(1, new KraidMovementChoice(LeftX, MediumPause)),
				new WeightedRandomOutcome<KraidMovementChoice>(1, new KraidMovementChoice(StartingX, LongPause)),
				new WeightedRandomOutcome<KraidMovementChoice>(1, new KraidMovementChoice(LeftmostX, ShortPause)),
				new WeightedRandomOutcome<KraidMovementChoice>(1, new KraidMovementChoice(MiddleX, ShortPause)),
				new WeightedRandomOutcome<KraidMovementChoice>(4, new KraidMovementChoice(RightX, ShortPause))
			]))
	];
}

/// <summary>A movement position bucket and its possible next walks.</summary>
[StateGraph]
internal sealed partial record KraidMovementRow(int X, WeightedRandomChoice<KraidMovementChoice> Walks);
