/*
 * Builds one axis share of a direction from a half-wave table. The magnitude comes from the
 * angle's steps into its half turn, and the sign comes from its sine. The across and down shares
 * use the angle turned a quarter and a half turn.
 */
namespace SuperMetroid.Core.Spatial;

/// <summary>
/// The fine per-axis share of a movement direction, scaled by whole pixels into a speed.
/// </summary>
internal readonly partial record struct FineUnitComponent
	: IEquatable<FineUnitComponent>,
	IStateGraphNode
{
	private readonly SignedSixteenSixteen _share;

	internal static FineUnitComponent AcrossOf(TrigonometryAngle angle) =>
		SineOf(angle.TurnedBy(TrigonometryAngle.QuarterTurn));

	internal static FineUnitComponent DownOf(TrigonometryAngle angle) =>
		SineOf(angle.TurnedBy(TrigonometryAngle.HalfTurn));

	private FineUnitComponent(TrigonometryAngle axisAngle) =>
		_share = axisAngle.WithSineSign(
			Trigonometry.HalfWaveShare(axisAngle.StepsIntoHalfTurn).AsDisplacement());

	private static FineUnitComponent SineOf(TrigonometryAngle angle) => new(angle);

	/// <summary>
	/// Negative pixel counts are rejected, so the sign of the result comes only from the share.
	/// </summary>
	internal SignedSixteenSixteen SpeedAt(int wholePixels) =>
		_share * Ensure.AtLeastZero(wholePixels, nameof(wholePixels));

	public override string ToString() => _share.ToString();
}
