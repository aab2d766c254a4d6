namespace SuperMetroid.Core.Audio;

/// <summary>
/// The sets of songs the sound program loads one at a time; a room or scene names the set its
/// track comes from. MusicDataSetKeys gives each its text form.
/// </summary>
public enum MusicDataSet
{
    TitleSequence,
    EmptyCrateria,
    LowerCrateria,
    UpperCrateria,
    GreenBrinstar,
    RedBrinstar,
    UpperNorfair,
    LowerNorfair,
    Maridia,
    Tourian,
    MotherBrain,
    RidleyAndDraygonBattles,
    KraidAndPhantoonBattles,
    MiniBossFight,
    Ceres,
    WreckedShip,
    ZebesExplosion,
    Intro,
    Death,
    Credits,
    LastMetroidInCaptivity,
    GalaxyAtPeace,
    BabyMetroidEncounter,
    SamusThemeUpperCrateria,
    AreaAndBossThemes,
    StatuesAndIntroMission,
    UnknownData,
    Title,
}
