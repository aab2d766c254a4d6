namespace SuperMetroid.Core.Bosses.Phantoon;

using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Bosses;


/// <summary>The per-round fields: the eye-closed wait, the damage taken and whether the hurt flash was shown.
/// <see cref="HurtFlashShown"/> is re-armed to false through <see cref="RearmHurtFlash"/>.</summary>
[StateGraph("SuperMetroid.Core.Bosses.Phantoon.PhantoonRoundState")]
public sealed partial class PhantoonRoundState : IStateGraphNode
{
    /// <summary>
    /// This is get-only, so the same countdown instance lives as long as the round state.
    /// </summary>
    [StateGraphRestoreOrder(0)]
    public BossCountdown EyeClosedWait { get; } = new();

    /// <summary>The damage taken; never negative.</summary>
    [StateGraphRestoreOrder(1)]
    public int Damage
    {
        get;
        // Every write passes through Ensure.AtLeastZero. That is what keeps Damage from going
        // negative.
        internal set { field = Ensure.AtLeastZero(value); }
    }

    [StateGraphRestoreOrder(2)]
    public bool HurtFlashShown { get; internal set; }

    /// <summary>Re-arms the flash so that a later round's flash shows again.</summary>
    internal void RearmHurtFlash()
    {
        // This only clears the flag. Setting it true is left to internal callers of the setter.
        HurtFlashShown = false;
    }
}
