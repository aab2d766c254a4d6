/*
 * Names the MusicTrack used for each area and for the shared boss themes as compile-time
 * constants. Callers can therefore use them where a constant is required, such as switch cases or
 * attribute arguments.
 */
using SuperMetroid.Core.Audio;

namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>The song each area's or boss's theme track plays.</summary>
internal static partial class AreaTracks
{
    internal const MusicTrack Crateria = MusicTrack.LowerCrateria;
    internal const MusicTrack Brinstar = MusicTrack.GreenBrinstar;
    internal const MusicTrack Norfair = MusicTrack.UpperNorfair;
    /// <summary>
    /// Wrecked maps to the powered-down variant of the Wrecked Ship track.
    /// </summary>
    internal const MusicTrack Wrecked = MusicTrack.WreckedShipPoweredDown;
    internal const MusicTrack Maridia = MusicTrack.EastMaridia;
    internal const MusicTrack Tourian = MusicTrack.Tourian;
    internal const MusicTrack Ceres = MusicTrack.CeresStation;
    internal const MusicTrack UncommonBossTheme = MusicTrack.MiniBossBattle;
    internal const MusicTrack MotherBrain = MusicTrack.MotherBrainBattle;
    /// <summary>
    /// FinalBossTheme is the Ridley and Draygon battle track, apart from MotherBrain's own.
    /// </summary>
    internal const MusicTrack FinalBossTheme = MusicTrack.RidleyAndDraygonBattle;
    internal const MusicTrack Statues = MusicTrack.TourianStatues;
    internal const MusicTrack CommandersQuarters = MusicTrack.BossRoomTension;
}
