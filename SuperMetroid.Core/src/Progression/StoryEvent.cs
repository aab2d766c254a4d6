/*
 * Members carry no explicit values, so each one's value is its position from zero, and inserting
 * or reordering a member changes the values of every member after it.
 */
namespace SuperMetroid.Core.Progression;

/// <summary>The story events a game records, in their saved order.</summary>
public enum StoryEvent
{
    /// <summary>
    /// ZebesAwake is 0, and OutranSpeedBoosterLavaquake, the nineteenth member, is 18.
    /// </summary>
    ZebesAwake,
    BabyMetroidAteSidehopper,
    MotherBrainGlassDestroyed,
    PhantoonStatueGrey,
    RidleyStatueGrey,
    DraygonStatueGrey,
    KraidStatueGrey,
    TourianUnlocked,
    MaridiaNoobTubeBroken,
    LowerNorfairChozoLoweredAcid,
    ShaktoolClearedPath,
    ZebesTimebombSet,
    CrittersEscaped,
    FirstMetroidHallCleared,
    FirstMetroidShaftCleared,
    SecondMetroidHallCleared,
    SecondMetroidShaftCleared,
    BabyMetroidEncounterMusicSkipped,
    OutranSpeedBoosterLavaquake,
}
