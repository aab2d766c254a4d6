using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.Core.Runtime;

/// <summary>
/// The palette mirror's fade-out: at most one running fade, whose shown step shades the gameplay
/// frame until it is ended.
/// </summary>
internal sealed partial class GameplayFadeOut : IGameplayShadingSource
{
    private readonly SharedFadeStepCount counter;

    internal GameplayFadeOut(SharedFadeStepCount counter)
    {
        this.counter = Ensure.NotNull(counter, nameof(counter));
    }

    internal RunningGameplayFade? Running { get; private set; }

    internal RunningGameplayFade Begin(RgbColor colour, int parts, GameplayFadeSpares spares)
    {
        // Beginning replaces any running fade, so at most one runs. Every fade's steps share the
        // counter given at construction.
        return Running = new RunningGameplayFade(new GradualFadeSteps(parts, counter), colour, spares);
    }

    internal void End()
    {
        Running = null;
    }

    public void ShadeGameplay(GameplayShadingBuilder frame)
    {
        Ensure.NotNull(frame, nameof(frame));
        // Read once so the null check and the Shown read use the same fade.
        RunningGameplayFade? running = Running;
        if (running is not null)
        {
            frame.Fade(running.Shown);
        }
    }
}
