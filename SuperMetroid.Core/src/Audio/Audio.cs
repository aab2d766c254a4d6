
/*
 * Builds static lookup tables that map each listed Samus sound and sound-stop value to a string
 * equal to that enum member's own name, and wraps each table in an InstalledKeys object. Both
 * tables are exposed through get-only static properties, so each is built once when its class is
 * first initialized. SongChange is a closed record family whose instances are either Play,
 * carrying a MusicTrack, or Stop, carrying nothing. SongTempo pairs the frame at which the tempo
 * changed with a beat length, and passes that beat length through Ensure.NotNull when the record
 * is constructed.
 */
namespace SuperMetroid.Core.Audio;

/// <summary>
/// Stable playback keys proven from SPC700 notices.
/// </summary>
internal static partial class SamusSoundKeys
{
    /// <summary>Every policy-gated sound key supported by the verified routine policy.</summary>
    internal static InstalledKeys<SamusSound> Installed { get; } = new(new Dictionary<SamusSound, string>
    {
        [SamusSound.PowerBombExplosion] = nameof(SamusSound.PowerBombExplosion),
        [SamusSound.Missile] = nameof(SamusSound.Missile),
        [SamusSound.SuperMissile] = nameof(SamusSound.SuperMissile),
        [SamusSound.GrappleStart] = nameof(SamusSound.GrappleStart),
        [SamusSound.Grappling] = nameof(SamusSound.Grappling),
        [SamusSound.GrappleEnd] = nameof(SamusSound.GrappleEnd),
        [SamusSound.ChargingBeam] = nameof(SamusSound.ChargingBeam),
        [SamusSound.XrayStart] = nameof(SamusSound.XrayStart),
        [SamusSound.UnchargedPowerBeam] = nameof(SamusSound.UnchargedPowerBeam),
        [SamusSound.UnchargedIceBeam] = nameof(SamusSound.UnchargedIceBeam),
        [SamusSound.UnchargedWaveBeam] = nameof(SamusSound.UnchargedWaveBeam),
        [SamusSound.UnchargedSpazer] = nameof(SamusSound.UnchargedSpazer),
        [SamusSound.UnchargedSpazerIce] = nameof(SamusSound.UnchargedSpazerIce),
        [SamusSound.UnchargedPlasma] = nameof(SamusSound.UnchargedPlasma),
        [SamusSound.ChargedPowerBeam] = nameof(SamusSound.ChargedPowerBeam),
        [SamusSound.ChargedIceBeam] = nameof(SamusSound.ChargedIceBeam),
        [SamusSound.ChargedWaveBeam] = nameof(SamusSound.ChargedWaveBeam),
        [SamusSound.ChargedSpazer] = nameof(SamusSound.ChargedSpazer),
        [SamusSound.ChargedPlasma] = nameof(SamusSound.ChargedPlasma),
        [SamusSound.IceSpecialAttack] = nameof(SamusSound.IceSpecialAttack),
        [SamusSound.IceSpecialAttackEnd] = nameof(SamusSound.IceSpecialAttackEnd),
        [SamusSound.SpazerSpecialAttack] = nameof(SamusSound.SpazerSpecialAttack),
        [SamusSound.SpazerSpecialAttackEnd] = nameof(SamusSound.SpazerSpecialAttackEnd),
        [SamusSound.PlasmaSpecialAttack] = nameof(SamusSound.PlasmaSpecialAttack),
        [SamusSound.WaveSpecialAttack] = nameof(SamusSound.WaveSpecialAttack),
        [SamusSound.FileSelected] = nameof(SamusSound.FileSelected),
        [SamusSound.Saving] = nameof(SamusSound.Saving),
        [SamusSound.UnderwaterSpaceJump] = nameof(SamusSound.UnderwaterSpaceJump),
        [SamusSound.ResumedSpinJump] = nameof(SamusSound.ResumedSpinJump),
        [SamusSound.SpinJump] = nameof(SamusSound.SpinJump),
        [SamusSound.ScrewAttack] = nameof(SamusSound.ScrewAttack),
        [SamusSound.SamusDamaged] = nameof(SamusSound.SamusDamaged),
        [SamusSound.MapScroll] = nameof(SamusSound.MapScroll),
        [SamusSound.MenuCursor] = nameof(SamusSound.MenuCursor),
        [SamusSound.MenuConfirm] = nameof(SamusSound.MenuConfirm),
        [SamusSound.HudWeaponSelect] = nameof(SamusSound.HudWeaponSelect),
        [SamusSound.MapExpand] = nameof(SamusSound.MapExpand),
        [SamusSound.MapReturn] = nameof(SamusSound.MapReturn),
        [SamusSound.DudShot] = nameof(SamusSound.DudShot),
        [SamusSound.SpaceJump] = nameof(SamusSound.SpaceJump),
        [SamusSound.MotherBrainRainbowBeam] = nameof(SamusSound.MotherBrainRainbowBeam),
        [SamusSound.ResumeChargingBeam] = nameof(SamusSound.ResumeChargingBeam),
    });
}

/// <summary>SPC sound-effect stop handling keys.</summary>
internal static partial class SamusSoundStopKeys
{
    /// <summary>Installed sound stop arguments.</summary>
    internal static InstalledKeys<SamusSoundStop> Installed { get; } = new(new Dictionary<SamusSoundStop, string>
    {
        [SamusSoundStop.Any] = nameof(SamusSoundStop.Any),
        [SamusSoundStop.Xray] = nameof(SamusSoundStop.Xray),
        [SamusSoundStop.WaveSpecialAttack] = nameof(SamusSoundStop.WaveSpecialAttack),
        [SamusSoundStop.SpinJump] = nameof(SamusSoundStop.SpinJump),
        [SamusSoundStop.ScrewAttack] = nameof(SamusSoundStop.ScrewAttack),
    });
}

internal abstract partial record SongChange
{
    /// <summary>
    /// The private constructor means only types nested inside SongChange, in any part of this
    /// partial record, can derive from it. Code that switches over a SongChange therefore only has
    /// to handle the nested subtypes: Play, which carries a track, and Stop, which carries nothing.
    /// </summary>
    private SongChange()
    {
    }

    internal sealed partial record Play(MusicTrack Track) : SongChange;

    internal sealed partial record Stop : SongChange;
}

/// <summary>
/// Active music tempo.
/// </summary>
/// <param name="Frame">Frame at which the tempo changed.</param>
/// <param name="Beat">Number of frames per beat.</param>
public sealed partial record SongTempo(long Frame, BeatLength Beat)
{
    /// <summary>
    /// Declaring Beat explicitly replaces the property the compiler would generate for the
    /// positional parameter. Its initializer passes the constructor argument to Ensure.NotNull with
    /// the name "Beat". Frame keeps its generated property. The init accessor assigns directly, so
    /// a with-expression that sets Beat does not run the initializer, and its value is not passed
    /// to Ensure.NotNull.
    /// </summary>
    public BeatLength Beat { get; init; } = Ensure.NotNull(Beat, nameof(Beat));
}
