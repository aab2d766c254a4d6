namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Up front the opening picture stands only in a room that opens with one.
/// Between rounds the loop steps the next picture as its draw phase begins,
/// unless time is frozen.
/// </summary>
public static partial class MotherBrainBrainCadence
{
    public static bool ShowsOpeningPictureAtStart(bool opensWithPicture) =>
        opensWithPicture;

    /// <summary>
    /// While time is frozen the picture does not step at draw.
    /// </summary>
    public static bool StepsAtDraw(bool timeIsFrozen) =>
        !timeIsFrozen;
}
