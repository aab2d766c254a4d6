/*
 * Declares face block look segments, glow levels set explicitly to 0 to 3, and glow segments.
 */
namespace SuperMetroid.Core.Enemies.FaceBlocks;

internal enum BlueBrinstarFaceBlockSegment
{
	SamusLeft,
	SamusRight,
	LookingAhead
}

internal enum FaceBlockGlowLevel
{
	Dimmest = 0x00,
	Dim = 0x01,
	Bright = 0x02,
	Brightest = 0x03
}

internal enum FaceBlockGlowSegment
{
	Glowing,
	Restarting
}
