using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Bosses;

/// <summary>
/// A boss's countdown that lasts a stated span: an absolute
/// <see cref="UpdateCountdown"/>, saved and restored with the boss
/// state that owns it.
/// </summary>
public sealed partial class HeldBossCountdown
{
    /// <summary>
    /// Updates left before the countdown runs out. <c>0</c> once it
    /// has run out, and before it is started.
    /// </summary>
    public int UpdatesLeft => this.Wait.UpdatesLeft;

    /// <summary>
    /// True when the countdown has run out.
    /// </summary>
    internal bool HasRunOut => this.Wait.IsOver;

    /// <summary>
    /// The countdown itself; ended until started.
    /// </summary>
    internal UpdateCountdown Wait { get; set; } = UpdateCountdown.Ended();

    /// <summary>
    /// Counts for <paramref name="updates"/> updates.
    /// </summary>
    /// 
    /// <param name="updates">The span, in updates.</param>
    internal void LastFor(int updates) => this.Wait = UpdateCountdown.Lasting(updates);

    /// <summary>
    /// Steps the countdown once per boss state update.
    /// </summary>
    internal void Step() => this.Wait.Step();

    /// <summary>
    /// Steps the countdown once and reports whether it ran out on
    /// this step.
    /// </summary>
    /// 
    /// <returns>True when this step ended the countdown.</returns>
    internal bool StepRunsOut() => this.Wait.StepEnds();
}
