namespace SuperMetroid.Core.Rendering;

/// <summary>The line boundaries between the ascent's screen bands on the 224-line screen.</summary>
internal static partial class MotherBrainAscentDisplayDefinitions
{
	/// <summary>The line where the upper band ends and the band showing the body begins.</summary>
	internal const int UpperBandEnd = 56;

	/// <summary>The line where the floor band begins.</summary>
	internal const int FloorBandStart = 216;
}
