using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// The Samus Data Disc crawl, scrolled by a fixed sub-pixel velocity until it reaches its finishing distance.
/// </summary>
internal sealed partial class CreditsScroll : IStateGraphNode
{
    /// <summary>The plane distance above the first crawl line.</summary>
    internal const int StartDistance = 256;

    /// <summary>Crawl distance carried as a fixed-point plane offset.</summary>
    private SignedSixteenSixteen scrolled;

    /// <summary>
    /// Once Finished is set, Step returns at once and the scroll holds its final distance.
    /// </summary>
    internal bool Enabled => !Finished;

    public bool Finished { get; private set; }

    public int ScrolledPixels => scrolled.WholePixels;

    public void Step()
    {
        if (Enabled == false) return;

        // The velocity is added before the check, so Finished is set on the same step that first
        // reaches FinishingScroll. Only whole pixels are compared.
        scrolled += EndingMotionDefinitions.CreditsScrollVelocity;
        if (ScrolledPixels < Artwork.CreditsRollLines.FinishingScroll) return;

        Finished = true;
    }

    /// <summary>
    /// Builds the plane that holds every crawl line, each placed <see cref="StartDistance"/> pixels
    /// below its own top.
    /// </summary>
    internal static PicturedPlane Plane(SpriteSheet lines, PictureShading shading)
    {
        Ensure.NotNull(lines, nameof(lines));
        Ensure.NotNull(shading, nameof(shading));

        // The capacity equals the line count, which MoveToImmutable requires; it throws if the
        // count and capacity differ.
        ImmutableArray<PlacedPlanePicture>.Builder pictures = ImmutableArray.CreateBuilder<PlacedPlanePicture>(Artwork.CreditsRollLines.Lines.Length);
        foreach (CreditsRollLine line in Artwork.CreditsRollLines.Lines)
        {
            // Each line sits StartDistance below its own Top, so a line with Top 16 is placed at
            // plane Y 272.
            pictures.Add(new PlacedPlanePicture(
                lines.Frame(line.Picture),
                Offset16<PlanePixels>.Of(0, StartDistance + line.Top),
                shading));
        }

        return new PicturedPlane(pictures.MoveToImmutable());
    }
}
