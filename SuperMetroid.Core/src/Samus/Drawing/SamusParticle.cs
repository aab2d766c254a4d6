using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.Core.Samus.Drawing;

/// <summary>
/// One atmospheric particle: its stage in its animation and its drift.
/// </summary>
public sealed partial class SamusParticle : IStateGraphNode
{
    internal SamusParticle(SamusParticleKind kind, AnimationPlace from, SamusParticleStart start, Position16<RoomPixels> position, Offset16<RoomPixels> drift)
    {
        Ensure.NotNull(start, nameof(start));

        Kind = kind;
        var animation = SamusParticleAnimations.Animations[kind];
        // A hidden particle may only start at the start of its animation. Any other starting place
        // throws.
        Stage = start switch
        {
            SamusParticleStart.ShownAtOnce shown => new SamusParticleStage.Showing(Animation.ShowingAnimationPlayer<SamusParticleKind, SamusAtmosphereFrame, NoAnimationCue>.StartShowingAt(
                SamusParticleAnimations.Segments, animation, from, shown.StepUpdates)),
            SamusParticleStart.HiddenFirst hidden when from == AnimationPlace.StartOfAnimation => new SamusParticleStage.Waiting(
                UpdateCountdown.For(hidden.Updates), animation),
            SamusParticleStart.HiddenFirst => throw new ArgumentOutOfRangeException(nameof(from), from,
                "A hidden particle starts on its first picture."),
            _ => throw new ArgumentOutOfRangeException(nameof(start), start, "A particle either shows at once or starts hidden."),
        };
        Position = position;
        Drift = drift;
    }

    public SamusParticleKind Kind { get; }

    internal SamusParticleStage Stage { get; set; }

    public Position16<RoomPixels> Position { get; private set; }

    public Offset16<RoomPixels> Drift { get; }

    /// <summary>Whether a showing animation has stopped.</summary>
    public bool IsFinished => Stage is SamusParticleStage.Showing { Animation: { HasStopped: true } };

    /// <summary>
    /// How many updates pass before the particle is finished: its wait, if it starts hidden, and
    /// its whole showing animation.
    /// </summary>
    internal static int UpdatesUntilFinished(SamusParticleKind kind, AnimationPlace from, SamusParticleStart start)
    {
        // This is a throwaway particle. Only its stage matters for the count, so its position is
        // left at default and its drift is zero.
        var particle = new SamusParticle(kind, from, start, default, Offset16<RoomPixels>.Zero);
        var age = new ElapsedUpdates();
        // The loop always advances at least once, and the count includes the update on which the
        // animation stops.
        do
        {
            particle.Advance();
            age.Count();
        } while (!particle.IsFinished);

        return age.Age;
    }

    /// <summary>
    /// One whole update's stage advance, then the drift.
    /// </summary>
    internal void Advance()
    {
        // A finished particle throws here, so the caller has to drop it once IsFinished is true.
        if (IsFinished)
            throw new InvalidOperationException("A finished particle is not advanced.");

        // The drift is applied after the stage step. A waiting particle drifts too, and the update
        // that finishes the animation does not move it.
        switch (Stage)
        {
            case SamusParticleStage.Waiting wait:
                // The update on which the wait ends switches to showing without stepping that
                // animation.
                if (wait.Wait.Count())
                    Stage = new SamusParticleStage.Showing(Animation.ShowingAnimationPlayer<SamusParticleKind, SamusAtmosphereFrame, NoAnimationCue>.StartShowing(
                        SamusParticleAnimations.Segments, wait.Animation));
                break;
            case SamusParticleStage.Showing showing:
                showing.Animation.Step();
                break;
            default:
                throw new InvalidOperationException($"Undefined particle stage {Stage}.");
        }

        // A finished particle stays where its last picture is.
        if (!IsFinished)
            Position += Drift;
    }

    /// <summary>
    /// Holds the particle on the surface line it is displayed on; vertical only.
    /// </summary>
    internal void HoldOnLine(int surfaceLine) => Position = Position.WithY(surfaceLine);
}
