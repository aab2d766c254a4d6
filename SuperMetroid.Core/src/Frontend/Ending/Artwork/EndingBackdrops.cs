namespace SuperMetroid.Core.Frontend.Ending.Artwork;

using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Frontend.Ending;

using System.Collections.Immutable;

// =============================================================================
// EndingBackdrops.cs
// The four plain scenes' backdrop colours.
// =============================================================================

/// <summary>
/// The backdrop colours of the four plain ending scenes, together with the
/// backdrops of the space scene.
/// </summary>
public sealed partial class EndingBackdrops
{
    /// <summary>
    /// Only the space backdrops are checked; the four scene colours are stored as given.
    /// </summary>
    public EndingBackdrops(
        RgbColor escape,
        RgbColor explosion,
        RgbColor credits,
        RgbColor postCredits,
        EndingSpaceBackdrops space)
    {
        this.Escape = escape;
        this.Explosion = explosion;
        this.Credits = credits;
        this.PostCredits = postCredits;
        this.Space = Ensure.NotNull(space, nameof(space));
    }

    public RgbColor Escape { get; }

    public RgbColor Explosion { get; }

    public RgbColor Credits { get; }

    public RgbColor PostCredits { get; }

    public EndingSpaceBackdrops Space { get; }
}
