namespace SuperMetroid.Core.Frontend.Pause.Artwork;

/// <summary>Holds the reserve arrow's animation constants.</summary>
public static partial class PauseReserveArrowDefinitions
{
	/// <summary>The number of drawing frames a reversal occupies.</summary>
	public const int ArrowFrames = 32;
}
