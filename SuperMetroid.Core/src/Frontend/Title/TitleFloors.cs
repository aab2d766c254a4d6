/*
 * Builds the title screen's affine floor from the title-floor sheet, pairing its floor frame with
 * one baby pose frame, and caches the result per baby frame.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms.Backgrounds;

namespace SuperMetroid.Core.Frontend.Title;

[StateGraph]
public static partial class TitleFloors
{
    public const string FloorFrameName = "floor";

    /// <summary>
    /// Keyed weakly by baby frame, so an entry lasts only while that frame object is alive.
    /// </summary>
    private static readonly ConditionalWeakTable<SpriteSheetFrame, AffineFloor> floors = new();

    public static string BabyFrameName(TitleBabyPose pose) =>
        "baby-" + TitleBabyPoseKeys.Installed.Of(pose);

    internal static AffineFloor Of(InstalledSpriteSheets sheets, TitleBabyPose pose)
    {
        SpriteSheet sheet = Ensure.NotNull(sheets, nameof(sheets)).Get(SpriteSheetId.TitleFloor);
        SpriteSheetFrame floor = sheet.Frame(FloorFrameName);
        return floors.GetValue(
            sheet.Frame(BabyFrameName(pose)),
            (SpriteSheetFrame baby) => new AffineFloor(floor, ImmutableCollectionsMarshal.AsImmutableArray(new[] { baby })));
    }
}
