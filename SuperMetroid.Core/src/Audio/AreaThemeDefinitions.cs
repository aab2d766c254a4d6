using System.Collections.Generic;

namespace SuperMetroid.Core.Audio;

/// <summary>
/// Static data: the music-data-set to track mapping table.
/// </summary>
public static partial class AreaThemeDefinitions {
    /// <summary>
    /// One track per listed <see cref="MusicDataSet"/>.
    /// </summary>
    public static IReadOnlyDictionary<MusicDataSet, MusicTrack> Themes { get; } =
        new Dictionary<MusicDataSet, MusicTrack>
        {
            [MusicDataSet.TitleSequence] = MusicTrack.TitleOpening,
            [MusicDataSet.EmptyCrateria] = MusicTrack.CrateriaArrival,
            [MusicDataSet.LowerCrateria] = MusicTrack.LowerCrateria,
            [MusicDataSet.UpperCrateria] = MusicTrack.SamusTheme,
            [MusicDataSet.GreenBrinstar] = MusicTrack.GreenBrinstar,
            [MusicDataSet.RedBrinstar] = MusicTrack.RedBrinstar,
            [MusicDataSet.UpperNorfair] = MusicTrack.UpperNorfair,
            [MusicDataSet.LowerNorfair] = MusicTrack.LowerNorfair,
            [MusicDataSet.Maridia] = MusicTrack.EastMaridia,
            [MusicDataSet.Tourian] = MusicTrack.Tourian,
            [MusicDataSet.MotherBrain] = MusicTrack.MotherBrainBattle,
            [MusicDataSet.RidleyAndDraygonBattles] = MusicTrack.RidleyAndDraygonBattle,
            [MusicDataSet.KraidAndPhantoonBattles] = MusicTrack.KraidAndPhantoonBattle,
            [MusicDataSet.MiniBossFight] = MusicTrack.MiniBossBattle,
            [MusicDataSet.Ceres] = MusicTrack.CeresFlight,
            [MusicDataSet.WreckedShip] = MusicTrack.WreckedShipPoweredDown,
            [MusicDataSet.ZebesExplosion] = MusicTrack.ZebesExplosion,
            [MusicDataSet.Intro] = MusicTrack.Introduction,
            [MusicDataSet.Death] = MusicTrack.SamusDeath,
            [MusicDataSet.Credits] = MusicTrack.Credits,
            [MusicDataSet.LastMetroidInCaptivity] = MusicTrack.LastMetroidInCaptivity,
            [MusicDataSet.GalaxyAtPeace] = MusicTrack.GalaxyAtPeace,
            [MusicDataSet.BabyMetroidEncounter] = MusicTrack.KraidAndPhantoonBattle,
            [MusicDataSet.SamusThemeUpperCrateria] = MusicTrack.SamusTheme
        };
}
