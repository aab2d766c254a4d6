using SuperMetroid.Core.Audio;

namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>
/// Every audio upload the cartridge holds: the sound engine with its shared sounds, and each music
/// data set, with where its upload starts and the data value the game selects it by (three apart,
/// in bank order).
/// </summary>
public static partial class AudioAssetCatalogDefinitions
{
    public static IReadOnlyList<AudioUploadAssetDefinition> All { get; } =
    [
        new(AudioBank.SpcEngine, null, AudioUploadSourceDefinitions.SpcEngine, 0, "spc-engine"),
        new(AudioBank.TitleSequence, MusicDataSet.TitleSequence, AudioUploadSourceDefinitions.TitleSequence, 3, "title-sequence"),
        new(AudioBank.EmptyCrateria, MusicDataSet.EmptyCrateria, AudioUploadSourceDefinitions.EmptyCrateria, 6, "empty-crateria"),
        new(AudioBank.LowerCrateria, MusicDataSet.LowerCrateria, AudioUploadSourceDefinitions.LowerCrateria, 9, "lower-crateria"),
        new(AudioBank.UpperCrateria, MusicDataSet.UpperCrateria, AudioUploadSourceDefinitions.UpperCrateria, 12, "upper-crateria"),
        new(AudioBank.GreenBrinstar, MusicDataSet.GreenBrinstar, AudioUploadSourceDefinitions.GreenBrinstar, 15, "green-brinstar"),
        new(AudioBank.RedBrinstar, MusicDataSet.RedBrinstar, AudioUploadSourceDefinitions.RedBrinstar, 18, "red-brinstar"),
        new(AudioBank.UpperNorfair, MusicDataSet.UpperNorfair, AudioUploadSourceDefinitions.UpperNorfair, 21, "upper-norfair"),
        new(AudioBank.LowerNorfair, MusicDataSet.LowerNorfair, AudioUploadSourceDefinitions.LowerNorfair, 24, "lower-norfair"),
        new(AudioBank.Maridia, MusicDataSet.Maridia, AudioUploadSourceDefinitions.Maridia, 27, "maridia"),
        new(AudioBank.Tourian, MusicDataSet.Tourian, AudioUploadSourceDefinitions.Tourian, 30, "tourian"),
        new(AudioBank.MotherBrain, MusicDataSet.MotherBrain, AudioUploadSourceDefinitions.MotherBrain, 33, "mother-brain"),
        new(AudioBank.BossFight1, MusicDataSet.RidleyAndDraygonBattles, AudioUploadSourceDefinitions.BossFight1, 36, "boss-fight-1"),
        new(AudioBank.BossFight2, MusicDataSet.KraidAndPhantoonBattles, AudioUploadSourceDefinitions.BossFight2, 39, "boss-fight-2"),
        new(AudioBank.MiniBossFight, MusicDataSet.MiniBossFight, AudioUploadSourceDefinitions.MiniBossFight, 42, "mini-boss-fight"),
        new(AudioBank.Ceres, MusicDataSet.Ceres, AudioUploadSourceDefinitions.Ceres, 45, "ceres"),
        new(AudioBank.WreckedShip, MusicDataSet.WreckedShip, AudioUploadSourceDefinitions.WreckedShip, 48, "wrecked-ship"),
        new(AudioBank.ZebesExplosion, MusicDataSet.ZebesExplosion, AudioUploadSourceDefinitions.ZebesExplosion, 51, "zebes-explosion"),
        new(AudioBank.Intro, MusicDataSet.Intro, AudioUploadSourceDefinitions.Intro, 54, "intro"),
        new(AudioBank.Death, MusicDataSet.Death, AudioUploadSourceDefinitions.Death, 57, "death"),
        new(AudioBank.Credits, MusicDataSet.Credits, AudioUploadSourceDefinitions.Credits, 60, "credits"),
        new(AudioBank.LastMetroidInCaptivity, MusicDataSet.LastMetroidInCaptivity, AudioUploadSourceDefinitions.LastMetroidInCaptivity, 63, "last-metroid-in-captivity"),
        new(AudioBank.GalaxyAtPeace, MusicDataSet.GalaxyAtPeace, AudioUploadSourceDefinitions.GalaxyAtPeace, 66, "galaxy-at-peace"),
        new(AudioBank.BabyMetroidBossFight2, MusicDataSet.BabyMetroidEncounter, AudioUploadSourceDefinitions.BabyMetroidBossFight2, 69, "baby-metroid-boss-fight-2"),
        new(AudioBank.SamusThemeUpperCrateria, MusicDataSet.SamusThemeUpperCrateria, AudioUploadSourceDefinitions.SamusThemeUpperCrateria, 72, "samus-theme-upper-crateria"),
    ];

    /// <summary>The sound engine's upload, whose shared sounds every data set keeps.</summary>
    public static AudioUploadAssetDefinition Common { get; } = All[0];

    /// <summary>Every music data set's upload, in bank order.</summary>
    public static IReadOnlyList<AudioUploadAssetDefinition> Music { get; } = [.. All.Where(static upload => upload.DataSet is not null)];

    /// <summary>The upload of <paramref name="bank"/>.</summary>
    public static AudioUploadAssetDefinition Get(AudioBank bank) =>
        All.FirstOrDefault(upload => upload.AudioSet == bank)
        ?? throw new ArgumentOutOfRangeException(nameof(bank), bank, "No audio upload is this bank.");

    /// <summary>The upload that loads <paramref name="dataSet"/>, or null where none does.</summary>
    public static AudioUploadAssetDefinition? Get(MusicDataSet dataSet) =>
        Music.FirstOrDefault(upload => upload.DataSet == dataSet);

    /// <summary>The bank that loads <paramref name="dataSet"/>; no data set is the sound engine's own.</summary>
    public static AudioBank BankOf(MusicDataSet? dataSet) =>
        dataSet is not { } set ? Common.AudioSet
            : Get(set)?.AudioSet ?? throw new InvalidDataException($"No audio upload loads the {set} music data set.");
}
