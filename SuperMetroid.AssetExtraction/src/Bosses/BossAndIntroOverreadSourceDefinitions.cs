namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>
/// Where the overreads live in ROM - kept apart from <see cref="BossAndIntroOverreadDecoding"/>
/// so an address or a count changes in one place.
/// </summary>
internal static partial class BossAndIntroOverreadSourceDefinitions
{
	/// <summary>Where the left-ledge contour records begin.</summary>
	internal const int KraidNailContour = 0xA7BF1D;

	/// <summary>
	/// Each contour record is four bytes, with the bound word in its second half at offset 2.
	/// </summary>
	internal const int KraidNailContourRecordBytes = 4;

	/// <summary>Offset of the bound word within a contour record.</summary>
	internal const int KraidNailContourBoundOffset = 2;

	/// <summary>The gradient table Crocomire's last shot reads from.</summary>
	internal const int CrocomireVolleyGradients = 0x869059;

	/// <summary>The shell fragment's fall-velocity curve.</summary>
	internal const int ShellFragmentGravity = 0x8BAA02;

	/// <summary>
	/// Each curve step is four bytes, with the fraction word at offset 2. Step 3 therefore begins
	/// at 0x8BAA02 + 12 = 0x8BAA0E.
	/// </summary>
	internal const int ShellFragmentGravityStepBytes = 4;

	/// <summary>Offset of the fraction word within a curve step.</summary>
	internal const int ShellFragmentGravityFractionOffset = 2;

	/// <summary>The frame limit of the shell fragment's fall.</summary>
	internal const int ShellFragmentFrameLimit = 256;
}
