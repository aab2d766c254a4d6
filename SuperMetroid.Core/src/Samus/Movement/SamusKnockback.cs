/*
 * Defines a closed set of knockback states: none, moving in a direction, or handed back. HandBack
 * turns a Moving state into HandedBack and returns any other state unchanged.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Samus.Movement;

public abstract partial record SamusKnockback
{
    /// <summary>
    /// Private constructor, so only the nested records can derive.
    /// </summary>
    private SamusKnockback()
    {
    }

    public static SamusKnockback None { get; } = new NoKnockback();
    internal virtual SamusKnockback HandBack() => this;

    public partial record Moving(SamusKnockbackDirection Direction) : SamusKnockback
    {
        internal override SamusKnockback HandBack() => new HandedBack();
    }

    public sealed partial record NoKnockback : SamusKnockback
    {
        public NoKnockback()
        {
        }
    }

    public sealed partial record HandedBack : SamusKnockback
    {
        public HandedBack()
        {
        }
    }
}
