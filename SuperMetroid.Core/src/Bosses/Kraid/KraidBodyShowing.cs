/*
 * Models how Kraid's body is presented as immutable records: hidden, readied at a depth but not
 * yet drawn, or shown at a depth. Each transition returns a record, either new or the same one,
 * and the caller keeps the result in place of the old value. A Readied body reports Hidden until
 * Shown() turns it into a ShownBody at the same depth. InFront() moves a behind-sprites body in
 * front and throws if the body is hidden or already in front. ShownBehindSprites() forces the
 * behind depth, except on the hidden body, which stays hidden.
 */
namespace SuperMetroid.Core.Bosses.Kraid;

using SuperMetroid.Core.Enemies.BossBodies;

/// <summary>Owns the co-driver's rendered presentation of Kraid's body.</summary>
internal abstract partial record KraidBodyShowing
{
    /// <summary>Kraid is absent, or awaiting the retime that marks him for presentation.</summary>
    internal static KraidBodyShowing Hidden { get; } = new HiddenBody();

    internal abstract KraidBodyAppearance Appearance { get; }
    internal abstract KraidBodyShowing Shown();
    internal abstract KraidBodyShowing InFront();
    internal abstract KraidBodyShowing ShownBehindSprites();

    /// <summary>
    /// Any depth other than the two named ones throws rather than falling back to a default
    /// appearance.
    /// </summary>
    private static KraidBodyAppearance AppearanceAt(BossBodyDepth depth) => depth switch
    {
        BossBodyDepth.BehindSprites => KraidBodyAppearance.BehindSprites,
        BossBodyDepth.InFrontOfSprites => KraidBodyAppearance.InFrontOfSprites,
        _ => throw new InvalidOperationException($"Undefined body depth {depth}."),
    };

    /// <summary>Retimed but not yet presented. The owner's next cadence presents it.</summary>
    internal sealed partial record Readied(BossBodyDepth Depth) : KraidBodyShowing
    {
        /// <summary>
        /// Stays invisible even at a set depth until Shown() hands over that depth to a ShownBody.
        /// </summary>
        internal override KraidBodyAppearance Appearance => KraidBodyAppearance.Hidden;

        internal override KraidBodyShowing Shown() => new ShownBody(Depth);

        internal override KraidBodyShowing InFront()
        {
            // Growth can raise the body only once, from behind to in front, so a second call
            // throws.
            if (Depth != BossBodyDepth.BehindSprites)
            {
                throw new InvalidOperationException($"Kraid's growth reached a body readied {Depth}.");
            }

            return new Readied(BossBodyDepth.InFrontOfSprites);
        }

        internal override KraidBodyShowing ShownBehindSprites() => new ShownBody(BossBodyDepth.BehindSprites);
    }

    /// <summary>Presented once at its depth, either raised or settled.</summary>
    internal sealed partial record ShownBody(BossBodyDepth Depth) : KraidBodyShowing
    {
        internal override KraidBodyAppearance Appearance => AppearanceAt(Depth);

        /// <summary>
        /// Already presented, so repeated cadences keep this same instance.
        /// </summary>
        internal override KraidBodyShowing Shown() => this;

        internal override KraidBodyShowing InFront()
        {
            if (Depth != BossBodyDepth.BehindSprites)
            {
                throw new InvalidOperationException($"Kraid's growth reached a body shown {Depth}.");
            }

            return new ShownBody(BossBodyDepth.InFrontOfSprites);
        }

        internal override KraidBodyShowing ShownBehindSprites() => new ShownBody(BossBodyDepth.BehindSprites);
    }

    private sealed partial record HiddenBody : KraidBodyShowing
    {
        internal override KraidBodyAppearance Appearance => KraidBodyAppearance.Hidden;

        /// <summary>
        /// A hidden body ignores presentation requests, so only a Readied record can become visible
        /// through Shown().
        /// </summary>
        internal override KraidBodyShowing Shown() => this;

        internal override KraidBodyShowing InFront() =>
            throw new InvalidOperationException("Kraid's growth reached a hidden body.");

        internal override KraidBodyShowing ShownBehindSprites() => this;
    }
}
