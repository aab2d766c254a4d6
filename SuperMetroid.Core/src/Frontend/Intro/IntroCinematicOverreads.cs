/*
 * A record that carries the Samus overread services and the shell-fragment fall curve into the
 * intro cinematic, and deconstructs back into both.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus;
namespace SuperMetroid.Core.Frontend.Intro;

[StateGraph]
public sealed partial record IntroCinematicOverreads
{
    public IntroCinematicOverreads(SamusOverreadServices Samus, ShellFragmentFallPastCurve ShellFall)
    {
        this.Samus  = Samus;
        // The stored curve is whatever ConfirmEveryFragmentLands returns for the argument, not the
        // argument itself.
        this.ShellFall = IntroEggParticle.ConfirmEveryFragmentLands(ShellFall);
    }

    public SamusOverreadServices Samus { get; init; }

    public ShellFragmentFallPastCurve ShellFall { get; init; }

    public void Deconstruct(out SamusOverreadServices Samus, out ShellFragmentFallPastCurve ShellFall)
    {
        Samus = this.Samus;
        ShellFall = this.ShellFall;
    }
}
