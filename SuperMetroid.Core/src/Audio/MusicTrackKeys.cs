/*
 * Maps 42 music tracks to fixed string keys, each spelled the same as its member name, and holds
 * the table in a single shared instance. The table is built once, when the class is first used,
 * and is read through the get-only Installed property.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Core.Audio;

/// <summary>
/// Canonical keys for the music tracks the engine describes as <see cref="MusicTrack" /> members.
/// </summary>
internal static partial class MusicTrackKeys
{
    /// <summary>
    /// The indexer-style initializer assigns entries one by one, so a repeated track would silently
    /// replace the earlier key instead of throwing, as Add would. The keys are written as string
    /// literals rather than nameof, so renaming a MusicTrack member leaves its key unchanged. Any
    /// track missing from this list has no key here. The finished dictionary is passed to the
    /// InstalledKeys constructor, and this static property returns that same object every time it
    /// is read.
    /// </summary>
    internal static InstalledKeys<MusicTrack> Installed { get; } = new(new Dictionary<MusicTrack, string>
    {
        [MusicTrack.SamusFanfare] = "SamusFanfare",
        [MusicTrack.ItemFanfare] = "ItemFanfare",
        [MusicTrack.Elevator] = "Elevator",
        [MusicTrack.StatueHall] = "StatueHall",
        [MusicTrack.TitleOpening] = "TitleOpening",
        [MusicTrack.TitleScreen] = "TitleScreen",
        [MusicTrack.CrateriaArrival] = "CrateriaArrival",
        [MusicTrack.CrateriaArrivalZebesAwake] = "CrateriaArrivalZebesAwake",
        [MusicTrack.BlueBrinstarArrival] = "BlueBrinstarArrival",
        [MusicTrack.LowerCrateria] = "LowerCrateria",
        [MusicTrack.TourianStatues] = "TourianStatues",
        [MusicTrack.SamusTheme] = "SamusTheme",
        [MusicTrack.GreenBrinstar] = "GreenBrinstar",
        [MusicTrack.RedBrinstar] = "RedBrinstar",
        [MusicTrack.UpperNorfair] = "UpperNorfair",
        [MusicTrack.LowerNorfair] = "LowerNorfair",
        [MusicTrack.EastMaridia] = "EastMaridia",
        [MusicTrack.WestMaridia] = "WestMaridia",
        [MusicTrack.WreckedShipPoweredDown] = "WreckedShipPoweredDown",
        [MusicTrack.WreckedShipPoweredUp] = "WreckedShipPoweredUp",
        [MusicTrack.Tourian] = "Tourian",
        [MusicTrack.SilentSong] = "SilentSong",
        [MusicTrack.MotherBrainBattle] = "MotherBrainBattle",
        [MusicTrack.RidleyAndDraygonBattle] = "RidleyAndDraygonBattle",
        [MusicTrack.TorizoAwakening] = "TorizoAwakening",
        [MusicTrack.Escape] = "Escape",
        [MusicTrack.KraidAndPhantoonBattle] = "KraidAndPhantoonBattle",
        [MusicTrack.BossRoomTension] = "BossRoomTension",
        [MusicTrack.MiniBossBattle] = "MiniBossBattle",
        [MusicTrack.BabyMetroidTheme] = "BabyMetroidTheme",
        [MusicTrack.CeresFlight] = "CeresFlight",
        [MusicTrack.CeresStation] = "CeresStation",
        [MusicTrack.CeresExplosion] = "CeresExplosion",
        [MusicTrack.CeresExplosionWithSamusAboard] = "CeresExplosionWithSamusAboard",
        [MusicTrack.ZebesExplosion] = "ZebesExplosion",
        [MusicTrack.Introduction] = "Introduction",
        [MusicTrack.SamusDeath] = "SamusDeath",
        [MusicTrack.Credits] = "Credits",
        [MusicTrack.LastMetroidInCaptivity] = "LastMetroidInCaptivity",
        [MusicTrack.GalaxyAtPeace] = "GalaxyAtPeace",
        [MusicTrack.IntroMission] = "IntroMission",
        [MusicTrack.Title] = "Title",
    });
}
