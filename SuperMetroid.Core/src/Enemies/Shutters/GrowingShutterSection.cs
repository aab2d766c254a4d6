namespace SuperMetroid.Core.Enemies.Shutters;

/// <summary>EN_<see cref="ShutterSegment"/> ROM 9f88: one animation-cue distance and its artwork / hose origin before the next section.</summary>
/// <param name="Artwork">EN_<see cref="ShutterSegment"/> <c>099b[+c]</c> before the cue advances.</param>
/// <param name="GrownBefore">EN_<see cref="ShutterSegment"/> sections already written before this one; render and hose origin sit at <c>spawnY + GrownBefore * 8</c> signed.</param>
[StateGraph]
internal sealed partial record GrowingShutterSection(ShutterSegment Artwork, int GrownBefore);
