using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Torizo;

[StateGraph]
internal abstract partial record TorizoProjectileCue
{
    /// <summary>
    /// Private so that only records nested inside this type can derive from it. Outside code cannot
    /// add its own kinds of cue, so code that switches over a cue has only the nested kinds to
    /// handle.
    /// </summary>
    private TorizoProjectileCue()
    {
    }

    /// <summary>Hands the cue to the case that handles its kind.</summary>
    internal TResult Match<TContext, TResult>(TorizoProjectileCueCases<TContext, TResult> cases, TContext context) =>
        this switch
        {
            PlaySound playSound => Ensure.NotNull(cases).PlaySound(playSound, context),
            SetRadius setRadius => Ensure.NotNull(cases).SetRadius(setRadius, context),
            Scatter scatter => Ensure.NotNull(cases).Scatter(scatter, context),
            Signal signal => Ensure.NotNull(cases).Signal(signal, context),
            _ => throw new InvalidOperationException($"Undefined {nameof(TorizoProjectileCue)} {this}."),
        };

    /// <summary>
    /// Plays <paramref name="Sound"/> at the given request priority when the
    /// cue is processed.
    /// </summary>
    [StateGraph]
    internal sealed partial record PlaySound(SoundEffectId Sound, SoundRequestPriority Priority) : TorizoProjectileCue
    {
        /// <summary>Plays the sound at normal priority.</summary>
        internal PlaySound(SoundEffectId sound)
            : this(sound, SoundRequestPriority.Normal)
        {
        }
    }

    /// <summary>
    /// Sets the projectile's radius to <paramref name="Radius"/>.
    /// </summary>
    [StateGraph]
    internal sealed partial record SetRadius(Extent16<RoomPixels> Radius) : TorizoProjectileCue;

    /// <summary>
    /// Per-projectile scatter setup, applying <paramref name="Spread"/> to the
    /// projectile after it is placed.
    /// </summary>
    [StateGraph]
    internal sealed partial record Scatter(EnemyProjectileScatter Spread) : TorizoProjectileCue;

    /// <summary>
    /// Final point of a projectile cue: raises the signal of the given
    /// <paramref name="Kind"/>.
    /// </summary>
    [StateGraph]
    internal sealed partial record Signal(TorizoProjectileCueKind Kind) : TorizoProjectileCue;
}
