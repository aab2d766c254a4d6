namespace SuperMetroid.Core.Rendering;

internal static partial class GameplayRenderDefinitions
{
    /// <summary>
    /// The Ceres floor starts 16 lines above the 224-line screen's bottom.
    /// </summary>
    internal const int CeresFloorFirstLine = 208;
}
