/*
 * Describes a gameplay fade as a colour effect, the pictures it spares and the shades lit on
 * Samus, with value equality that compares those shades by content and order.
 */
using System;
using System.Collections.Immutable;
using System.Linq;

namespace SuperMetroid.Core.Assets;

public sealed partial record GameplayDisplayFade(ColourEffect Effect, GameplayFadeSpares Spares,
    ImmutableArray<PictureShade> LitOnSamus = default) : IStateGraphNode
{
    #region Properties

    public GameplayFadeSpares Spares { get; init; } = Spares;

    /// <summary>
    /// A default array becomes empty, so Equals and GetHashCode can enumerate it.
    /// </summary>
    public ImmutableArray<PictureShade> LitOnSamus { get; } =
        LitOnSamus.IsDefault ? [] : LitOnSamus;

    public bool Equals(GameplayDisplayFade? other)
    {
        return other is not null
               && Effect == other.Effect
               && Spares == other.Spares
               && LitOnSamus.SequenceEqual(other.LitOnSamus);
    }

    /// <summary>
    /// Adds each shade in order, matching what Equals compares.
    /// </summary>
    public override int GetHashCode()
    {
        HashCode hash = new();
        hash.Add(Effect);
        hash.Add(Spares);
        foreach (PictureShade shade in LitOnSamus)
            hash.Add(shade);

        return hash.ToHashCode();
    }

    public ColourEffect Effect { get; } = Ensure.NotNull(Effect, nameof(Effect));

    public bool SparesBackgrounds => Spares == GameplayFadeSpares.Backgrounds;
    public bool SparesSamus => Spares == GameplayFadeSpares.Samus;

    #endregion
}
