using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Shutters;

/// <summary>EN_<see cref="ShutterSegment"/>: mutable growth state for an authored <see cref="ShutterSpawnForm.Growing"/> slot (GROW_DOWN_SHUTTER / GROW_UP_SHUTTER).</summary>
[StateGraph]
public sealed partial class GrowingShutterEnemyState
{
    /// <summary>
    /// Distance between successive section origins. A section with GrownBefore 2 is drawn 16 from
    /// SpawnY, on the side given by Growth.
    /// </summary>
    private const int SectionOriginSpacing = 8;

    /// <summary>
    /// A new state begins at the first section, with no playback and the activation timer already
    /// ended.
    /// </summary>
    internal GrowingShutterEnemyState(
        GrowingShutterAction action,
        int spawnY,
        VerticalDirection growth)
    {
        Action = action;
        SpawnY = spawnY;
        Growth = growth;
    }

    /// <summary>EN_<see cref="ShutterSegment"/> countdown ticks before the completion byte fires.</summary>
    public UpdateCountdown ActivationTimer { get; internal set; } = UpdateCountdown.Ended();

    /// <summary>Growth section cursor, starting at <see cref="FirstSection"/>.</summary>
    internal ListStep<GrowingShutterSection>? Growing { get; set; } = FirstSection;

    /// <summary>EN_<see cref="ShutterSegment"/> <c>block_location</c> — slot top-left before any growth section extends.</summary>
    public int SpawnY { get; internal set; }

    /// <summary>EN_<see cref="ShutterSegment"/> <c>grow_direction</c>: downward positions segments below the slot origin.</summary>
    public VerticalDirection Growth { get; }

    /// <summary>EN_<see cref="ShutterSegment"/> <c>ca2f</c> under typed animation: growth-cue playback cursor.</summary>
    internal AnimationPlayback<ShutterSegment> Playback { get; set; }

    /// <summary>EN_<see cref="ShutterSegment"/> <c>active_shutter_action</c>.</summary>
    public GrowingShutterAction Action { get; internal set; }

    /// <summary>
    /// Built anew on each read from the first entry of GrowingShutterDefinitions.Sections; Growing
    /// starts here.
    /// </summary>
    internal static ListStep<GrowingShutterSection> FirstSection =>
        ListStep<GrowingShutterSection>.FirstOf(GrowingShutterDefinitions.Sections);

    /// <summary>EN_<see cref="ShutterSegment"/>: current render / hose origin for one growth section.</summary>
    internal int OriginY(ListStep<GrowingShutterSection> section) =>
        SpawnY + section.Entry.GrownBefore * TowardDirection.Toward(SectionOriginSpacing, Growth);
}
