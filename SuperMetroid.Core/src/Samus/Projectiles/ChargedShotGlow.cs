/*
 * Plays one Samus glow, either a charged shot flash or a hyper beam glow, and records which kind
 * it is. Each factory starts the player at the beginning of the matching glow sequence.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus.Colours;

namespace SuperMetroid.Core.Samus.Projectiles;

public sealed partial class ChargedShotGlow
{
    private ChargedShotGlow(ChargedShotGlowKind kind, SamusGlowSegment sequence)
    {
        Kind = kind;
        Play = SamusGlowPlay.Starting(sequence);
    }

    public static ChargedShotGlow StartChargedShotFlash() =>
        new(ChargedShotGlowKind.ChargedShotFlash, SamusGlowSegment.Of(SamusGlow.ChargedShotFlash));

    public static ChargedShotGlow StartHyperBeamGlow() =>
        new(ChargedShotGlowKind.HyperBeamGlow, SamusGlowSegment.Of(SamusGlow.HyperShotGlow));

    internal ChargedShotGlowKind Kind { get; }

    internal AnimationPlayer<SamusGlowSegment, PictureShade, NoAnimationCue> Play { get; }

    /// <summary>
    /// Checks for stopping only after stepping, so one call can return the last new shade and also
    /// report the end.
    /// </summary>
    internal PictureShade? PlayUpdate(out bool ended)
    {
        PictureShade? update = Play.StepToNewFrame();
        ended = Play.HasStopped;
        return update;
    }
}
