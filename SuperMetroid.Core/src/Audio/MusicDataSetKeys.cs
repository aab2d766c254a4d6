/*
 * Builds the lookup between the 28 MusicDataSet values listed here and their string keys, which
 * MusicDataSetJsonConverter passes to its base converter. Each key is spelled exactly like the
 * member it belongs to.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Audio;

[StateGraph]
static partial class MusicDataSetKeys
{
    /// <summary>
    /// The initializer assigns through the indexer, so listing the same MusicDataSet twice keeps
    /// the later string without an error. A new enum member gets no key from this map until a line
    /// for it is added here. Changing a string changes the key the converter uses, while the enum
    /// member stays as it is.
    /// </summary>
    internal static InstalledKeys<MusicDataSet> Installed { get; } = new(
        new Dictionary<MusicDataSet, string>
    {
        [MusicDataSet.TitleSequence] = "TitleSequence",
        [MusicDataSet.EmptyCrateria] = "EmptyCrateria",
        [MusicDataSet.LowerCrateria] = "LowerCrateria",
        [MusicDataSet.UpperCrateria] = "UpperCrateria",
        [MusicDataSet.GreenBrinstar] = "GreenBrinstar",
        [MusicDataSet.RedBrinstar] = "RedBrinstar",
        [MusicDataSet.UpperNorfair] = "UpperNorfair",
        [MusicDataSet.LowerNorfair] = "LowerNorfair",
        [MusicDataSet.Maridia] = "Maridia",
        [MusicDataSet.Tourian] = "Tourian",
        [MusicDataSet.MotherBrain] = "MotherBrain",
        [MusicDataSet.RidleyAndDraygonBattles] = "RidleyAndDraygonBattles",
        [MusicDataSet.KraidAndPhantoonBattles] = "KraidAndPhantoonBattles",
        [MusicDataSet.MiniBossFight] = "MiniBossFight",
        [MusicDataSet.Ceres] = "Ceres",
        [MusicDataSet.WreckedShip] = "WreckedShip",
        [MusicDataSet.ZebesExplosion] = "ZebesExplosion",
        [MusicDataSet.Intro] = "Intro",
        [MusicDataSet.Death] = "Death",
        [MusicDataSet.Credits] = "Credits",
        [MusicDataSet.LastMetroidInCaptivity] = "LastMetroidInCaptivity",
        [MusicDataSet.GalaxyAtPeace] = "GalaxyAtPeace",
        [MusicDataSet.BabyMetroidEncounter] = "BabyMetroidEncounter",
        [MusicDataSet.SamusThemeUpperCrateria] = "SamusThemeUpperCrateria",
        [MusicDataSet.AreaAndBossThemes] = "AreaAndBossThemes",
        [MusicDataSet.StatuesAndIntroMission] = "StatuesAndIntroMission",
        [MusicDataSet.UnknownData] = "UnknownData",
        [MusicDataSet.Title] = "Title",
    }
    );
}
