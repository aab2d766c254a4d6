/*
 * Validates Samus body artwork parts and takes copies of them, then exposes them as installed
 * gameplay artwork, atmospheric overlays, arm cannon sources and spritemap sources. The
 * constructor checks that the origins and decoded frames pass the recorded-pose check and that
 * each decoded frame has a top half in the spritemaps, and only then builds the gameplay artwork.
 * InstalledBody narrows the decoded frames to those the shown frames select. SheetBodies walks an
 * installed body's frames and looks up each frame's half pictures through TryPictures, pairing
 * them with a composition.
 */
using System.Collections.Immutable;
using System.IO;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Death;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Attached Samus body artwork prepared as installed gameplay values, atmospheric overlays, and art-sheet sources.</summary>
public sealed partial class SamusBodySources : IStateGraphNode
{
    /// <summary>
    /// These are shallow copies of the parts' dictionaries, so later changes to the caller's
    /// dictionaries do not reach this object.
    /// </summary>
    private readonly Dictionary<SamusPoseId, int> artOrigins;
    private readonly Dictionary<SamusPoseId, IReadOnlyDictionary<int, SamusBodyDecodedFrame>> frames;

    public SamusBodySources(SamusBodyArtworkParts parts)
    {
        Ensure.NotNull(parts, nameof(parts));
        Ensure.NotNull(parts.ArtOrigins, "parts.ArtOrigins");
        Ensure.NotNull(parts.Frames, "parts.Frames");
        // Rejects parts whose origin or frame keys fail the recorded-pose check, or whose frames
        // contain a null pose map or a null frame.
        if (!SamusPoseNumbers.CoversRecordedPoses(parts.ArtOrigins) ||
            !SamusPoseNumbers.CoversRecordedPoses(parts.Frames) ||
            parts.Frames.Values.Any(pose => pose == null || pose.Values.Any(frame => frame == null)))
        {
            throw new InvalidDataException("Samus body art origins and frames do not cover exactly the poses with records.");
        }
        Spritemaps = Ensure.NotNull(parts.Spritemaps, "parts.Spritemaps");
        // Each decoded frame must have a top half in the spritemaps, but only the top half is
        // checked here.
        foreach (var (pose, poseFrames) in parts.Frames)
        {
            foreach (int animationFrame in poseFrames.Keys)
            {
                if (!Spritemaps.Covers(new SamusBodyHalfFrame(pose, SamusBodyHalf.Top, animationFrame)))
                {
                    throw new InvalidDataException(
                        $"Samus body frame {animationFrame} of {pose} has no decoded top half.");
                }
            }
        }
        artOrigins = parts.ArtOrigins.ToDictionary();
        // Each pose's frame map is copied too, so both levels are detached from the input.
        frames = parts.Frames.ToDictionary(pose => pose.Key, pose => (IReadOnlyDictionary<int, SamusBodyDecodedFrame>)pose.Value.ToDictionary());
        Atmosphere = Ensure.NotNull(parts.Atmosphere, "parts.Atmosphere");
        ArmCannon = Ensure.NotNull(parts.ArmCannon, "parts.ArmCannon");
        DeathSteps = Ensure.NotNull(parts.DeathSteps, "parts.DeathSteps");
        // Gameplay is built last, from the copied and validated origins and frames, with rises
        // keyed by named animation frame.
        Gameplay = new InstalledSamusBodyArtwork(
            new SamusBodyArtworkContent
            {
                OriginRises = frames.ToDictionary(pose => pose.Key, pose => (IReadOnlyDictionary<SamusAnimationFrame, int>)NamedRises(pose.Key, pose.Value)),
                ArtOrigins = artOrigins,
                DeathSteps = DeathSteps,
                ArmCannon = ArmCannon.Gameplay
            });
    }

    /// <summary>The installed gameplay body artwork.</summary>
    public InstalledSamusBodyArtwork Gameplay { get; }

    /// <summary>The authored atmospheric overlays.</summary>
    public SamusAtmosphericSourceArtwork Atmosphere { get; }

    /// <summary>The arm cannon source artwork.</summary>
    public SamusArmCannonSourceArtwork ArmCannon { get; }

    /// <summary>The body's spritemap sources.</summary>
    public SamusSpritemapSources Spritemaps { get; }

    internal SamusDeathSteps DeathSteps { get; }

    internal IReadOnlyDictionary<SamusPoseId, IReadOnlyDictionary<int, SamusBodyDecodedFrame>> Frames => frames;

    internal bool TryPictures(SamusPoseId pose, int animationFrame, out SamusBodyFramePictures pictures)
    {
        // When either lookup fails, pictures stays default and the method returns false.
        pictures = default;
        return frames.TryGetValue(pose, out var poseFrames) &&
               poseFrames.TryGetValue(animationFrame, out var decoded) &&
               (pictures = decoded.Pictures) is var _;
    }

    // Keys each decoded frame's origin rise by its animation frame within the pose's animation.
    private static Dictionary<SamusAnimationFrame, int> NamedRises(
        SamusPoseId pose,
        IReadOnlyDictionary<int, SamusBodyDecodedFrame> decoded)
    {
        var animation = SamusAnimationDelays.AnimationForPose(pose);
        // ToDictionary throws if FrameAt maps two integer frames of one pose to the same animation
        // frame.
        return decoded.ToDictionary(
            frame => SamusAnimationLayout.FrameAt(animation, frame.Key),
            frame => frame.Value.OriginRise);
    }

    // The sheet's poses and animation frames are exactly those the shown frames select pictures for, each with its origin rise.
    internal InstalledSamusBody InstalledBody(SamusShownFrames shown) => new(
        artOrigins,
        SheetFrames(Ensure.NotNull(shown, nameof(shown))),
        shown,
        DeathSteps,
        ArmCannon.Installed(shown));

    // Pairs each installed frame with its composition and decoded half pictures.
    internal IEnumerable<SamusShownBody> SheetBodies(InstalledSamusBody installed)
    {
        foreach (var f in Ensure.NotNull(installed, nameof(installed)).Frames)
        {
            // Turns the installed picture frame back into the integer offset that keys the decoded
            // frames for that pose.
            int animationFrame = SamusAnimationLayout.Offset(SamusAnimationDelays.AnimationForPose(f.Pose), f.PictureFrame);
            // A frame the installed body lists but this object has no decoded pictures for is
            // treated as corrupt data.
            if (!TryPictures(f.Pose, animationFrame, out var pictures))
            {
                throw new InvalidDataException(
                    "Samus body frame " + f.Name + " is pictured but selects no installed half pictures.");
            }
            // This method is an iterator, so the null check and the missing-picture exception only
            // fire once the result is enumerated.
            yield return new SamusShownBody(f, SamusBodyCompositions.Of(f.Pose, animationFrame, this), pictures);
        }
    }

    // Every recorded pose gets an entry; shown pictures without a decoded frame are skipped.
    private Dictionary<SamusPoseId, IReadOnlyDictionary<SamusAnimationFrame, int>> SheetFrames(SamusShownFrames shown)
    {
        // Every recorded pose starts with an empty map, so poses with no shown pictures still
        // appear in the result.
        var byPose = SamusPoseNumbers.RecordedPoses.ToDictionary(pose => pose, _ => new Dictionary<SamusAnimationFrame, int>());
        foreach (var pose in shown.PictureFrames.Keys)
        {
            // Shown poses without decoded frames are skipped rather than rejected.
            if (!frames.TryGetValue(pose, out var poseFrames))
            {
                continue;
            }
            var animation = SamusAnimationDelays.AnimationForPose(pose);
            foreach (var animationFrame in shown.Pictures(pose).Select(picture => SamusAnimationLayout.Offset(animation, picture)))
            {
                // Pictures whose offset has no decoded frame are dropped.
                if (!poseFrames.TryGetValue(animationFrame, out var decoded))
                {
                    continue;
                }
                // Dictionary.Add throws if two shown pictures of one pose resolve to the same
                // animation frame.
                byPose[pose].Add(SamusAnimationLayout.FrameAt(animation, animationFrame), decoded.OriginRise);
            }
        }
        // The inner maps are only upcast, not copied again.
        return byPose.ToDictionary(pose => pose.Key, pose => (IReadOnlyDictionary<SamusAnimationFrame, int>)pose.Value);
    }
}
