/*
 * Models a Samus particle's stage and how it may start. A stage is either Waiting, which pairs a
 * countdown with the animation to play, or Showing, which wraps a player whose current frame
 * serves as the picture. A start is made through factory methods that reject counts below one.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.Core.Samus.Drawing;

internal abstract partial class SamusParticleStage : IStateGraphNode
{
    /// <summary>
    /// Private, so only types nested in this class can derive from it.
    /// </summary>
    private SamusParticleStage()
    {
    }

    internal sealed partial class Waiting : SamusParticleStage
    {
        public Waiting(UpdateCountdown wait, Animation<SamusParticleKind> animation)
        {
            Wait = wait;
            Animation = animation;
        }

        internal UpdateCountdown Wait { get; }

        internal Animation<SamusParticleKind> Animation { get; }
    }

    internal sealed partial class Showing : SamusParticleStage
    {
        public Showing(ShowingAnimationPlayer<SamusParticleKind, SamusAtmosphereFrame, NoAnimationCue> animation)
        {
            Animation = animation;
        }

        internal ShowingAnimationPlayer<SamusParticleKind, SamusAtmosphereFrame, NoAnimationCue> Animation { get; }

        /// <summary>
        /// Read from the player on each access rather than stored, so it follows the player's
        /// current frame.
        /// </summary>
        internal SamusAtmosphereFrame Picture => Animation.Showing;
    }
}

public abstract partial record SamusParticleStart
{
    private SamusParticleStart()
    {
    }

    /// <summary>A start where a particle shows at once, each step lasting this many updates.</summary>
    public static SamusParticleStart Shown(int stepUpdates)
    {
        // Counts of zero or below are rejected, so Shown(0) throws and Shown(1) is the shortest
        // step.
        if (stepUpdates <= 0)
            throw new ArgumentOutOfRangeException("stepUpdates", stepUpdates, "A step shows for one update or more.");

        return new ShownAtOnce(stepUpdates);
    }

    public static SamusParticleStart Hidden(int updates)
    {
        // Same lower bound as Shown: Hidden(1) is the shortest hidden start allowed.
        if (updates <= 0)
            throw new ArgumentOutOfRangeException("updates", updates, "A hidden start lasts one update or more.");

        return new HiddenFirst(updates);
    }

    public sealed partial record ShownAtOnce(int StepUpdates) : SamusParticleStart;

    // hidden at once, then shown from the end of the updates
    public sealed partial record HiddenFirst(int Updates) : SamusParticleStart;
}
