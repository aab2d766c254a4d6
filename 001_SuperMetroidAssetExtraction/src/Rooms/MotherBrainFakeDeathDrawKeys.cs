using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.MotherBrain;

namespace SuperMetroid.AssetExtraction.Rooms;

///<summary>The keys of the fake death's draws.</summary>
internal static partial class MotherBrainFakeDeathDrawKeys
{
    /// <summary>
    /// Eight draws map to eight distinct strings. A repeated enum key in this indexer initializer
    /// silently keeps only the last string.
    /// </summary>
    /// <summary>The frames that clear one of the room's tubes, in the order the installed file lists them.</summary>
    internal static IReadOnlyList<MotherBrainFakeDeathDraw> TubeClears { get; } =
    [
        MotherBrainFakeDeathDraw.ClearCeilingTube,
        MotherBrainFakeDeathDraw.ClearBottomMiddleSideTube,
        MotherBrainFakeDeathDraw.ClearBottomMiddleTubes,
        MotherBrainFakeDeathDraw.ClearBottomLeftTube,
        MotherBrainFakeDeathDraw.ClearBottomRightTube,
    ];

    internal static InstalledKeys<MotherBrainFakeDeathDraw> Installed { get; } = new(new Dictionary<
        MotherBrainFakeDeathDraw, string>
    {
        [MotherBrainFakeDeathDraw.FillWall] = "fill-wall",
        [MotherBrainFakeDeathDraw.EscapeDoor] = "escape-door",
        [MotherBrainFakeDeathDraw.ClearCeilingBlock] = "clear-ceiling-block",
        [MotherBrainFakeDeathDraw.ClearCeilingTube] = "clear-ceiling-tube",
        [MotherBrainFakeDeathDraw.ClearBottomMiddleSideTube] = "clear-bottom-middle-side-tube",
        [MotherBrainFakeDeathDraw.ClearBottomMiddleTubes] = "clear-bottom-middle-tubes",
        [MotherBrainFakeDeathDraw.ClearBottomLeftTube] = "clear-bottom-left-tube",
        [MotherBrainFakeDeathDraw.ClearBottomRightTube] = "clear-bottom-right-tube",
        [MotherBrainFakeDeathDraw.BottomCornerCap] = "bottom-corner-cap",
        [MotherBrainFakeDeathDraw.CapsuleBase] = "capsule-base",
        [MotherBrainFakeDeathDraw.CapsuleTop] = "capsule-top",
        [MotherBrainFakeDeathDraw.CeilingSectionsFirst] = "ceiling-sections-first",
        [MotherBrainFakeDeathDraw.ExplosionFirst] = "explosion-first",
        [MotherBrainFakeDeathDraw.FieldOpen] = "field-open",
        [MotherBrainFakeDeathDraw.FloorStand] = "floor-stand",
        [MotherBrainFakeDeathDraw.GlassLeft] = "glass-left",
        [MotherBrainFakeDeathDraw.GraterIndicator] = "grater-indicator",
        [MotherBrainFakeDeathDraw.LeftFloorArm] = "left-floor-arm",
        [MotherBrainFakeDeathDraw.RightFloorArm] = "right-floor-arm",
        [MotherBrainFakeDeathDraw.StaleFieldClearTrigger] = "stale-field-clear-trigger",
        [MotherBrainFakeDeathDraw.TubeTopFirst] = "tube-top-first",
        [MotherBrainFakeDeathDraw.UncrouchingFirst] = "uncrouching-first",
        [MotherBrainFakeDeathDraw.WindowFieldClear] = "window-field-clear",
        [MotherBrainFakeDeathDraw.WindowFieldDamaged] = "window-field-damaged",
    });
}
