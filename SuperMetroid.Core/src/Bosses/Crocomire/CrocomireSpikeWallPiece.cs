using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>
/// One of Crocomire's collapsing spike-wall pieces: all that is shared between its two spawn points
/// (the step-2 cage body and the Break-out kill). The <b>per-instance</b> live motion belongs to
/// <see cref="CrocomireSpikeWallPieceState"/>.
/// </summary>
internal sealed partial record CrocomireSpikeWallPiece(SignedSixteenSixteen AccelerationGrowth, int FastestSpeed, int Depth, SoundEffectId? CrumbleSound)
{
	/// <summary>
	/// This piece's accelerating sideways rate's cap — its acceleration growth × 16.
	/// </summary>
	internal SignedSixteenSixteen MaximumAcceleration => AccelerationGrowth * 16;
}
