using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Death;
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Installed Samus body art, its rendering, death steps and arm-cannon geometry, together with the pose
/// tables the content was read under: each recorded pose's art origin, the animation frames it plays with their
/// origin rises, and which frame's picture each shown frame draws.</summary>
public sealed partial class InstalledSamusBody : IStateGraphNode
{
    /// <summary>The frames per animation.</summary>
    internal const int AnimationFrames = 256;

    /// <summary>The art origin of each recorded pose's figures.</summary>
    private readonly Dictionary<SamusPoseId, int> artOrigins;

    /// <summary>Each recorded pose's frames keyed by identifier, with each frame's origin rise, in the pose's
    /// frame order.</summary>
    private readonly Dictionary<SamusPoseId, SortedDictionary<SamusAnimationFrame, int>> frames;

    [StateGraph]
    public InstalledSamusBodyArtwork Gameplay { get; }

    [StateGraph]
    public SamusShownFrames ShownFrames { get; }

    /// <summary>Every frame of every recorded pose, in listed pose order, each named by the pose together with
    /// the identifier it is read under.</summary>
    [StateGraph]
    public IReadOnlyList<SamusBodyFrame> Frames { get; }

    [StateGraph]
    public SamusDeathSteps DeathSteps { get; }

    [StateGraph]
    public SamusArmCannonLayout ArmCannon { get; }

    internal InstalledSamusBody(IReadOnlyDictionary<SamusPoseId, int> artOrigins,
        IReadOnlyDictionary<SamusPoseId, IReadOnlyDictionary<SamusAnimationFrame, int>> frames,
        SamusShownFrames shownFrames, SamusDeathSteps deathSteps, SamusArmCannonLayout armCannon)
    {
        Ensure.NotNull(artOrigins, nameof(artOrigins));
        Ensure.NotNull(frames, nameof(frames));
        ShownFrames = Ensure.NotNull(shownFrames, nameof(shownFrames));
        DeathSteps = Ensure.NotNull(deathSteps, nameof(deathSteps));
        ArmCannon = Ensure.NotNull(armCannon, nameof(armCannon));
        // Rejects content unless the art origins, frames and shown frames each cover exactly the
        // recorded poses. A null frame table for any pose is also rejected, so later lookups can
        // index by any recorded pose without checks.
        if (!SamusPoseNumbers.CoversRecordedPoses(artOrigins) || !SamusPoseNumbers.CoversRecordedPoses(frames) ||
            !SamusPoseNumbers.CoversRecordedPoses(shownFrames.PictureFrames) || frames.Values.Any(pose => pose == null!))
            throw new InvalidDataException("Samus body art origins, frames and shown frames do not cover exactly "
                + "the poses with records.");
        // Copied so that later changes to the caller's dictionary cannot alter this body or its
        // cached hash.
        this.artOrigins = artOrigins.ToDictionary();
        // Each pose's frames are re-sorted by that pose's animation frame order, so Frames, the
        // artwork and the hash all enumerate frames in play order rather than in the caller's
        // order.
        this.frames = frames.ToDictionary(pose => pose.Key,
            pose => new SortedDictionary<SamusAnimationFrame, int>(pose.Value.ToDictionary(),
                SamusAnimationDelays.AnimationForPose(pose.Key).FrameOrder));
        var bodyFrames = new List<SamusBodyFrame>();
        // Listed order drives the sequence, and listed poses with no record are skipped.
        bodyFrames.AddRange(SamusPoseIdKeys.ListedOrder.Where(this.frames.ContainsKey)
            .SelectMany(pose => this.frames[pose].Keys.Select(frame => new SamusBodyFrame(pose, frame))));
        Frames = bodyFrames.AsReadOnly();
        Gameplay = new InstalledSamusBodyArtwork(new SamusBodyArtworkContent
        {
            OriginRises = this.frames.ToDictionary(
                pose => pose.Key, pose => (IReadOnlyDictionary<SamusAnimationFrame, int>)pose.Value),
            ArtOrigins = this.artOrigins,
            DeathSteps = deathSteps,
            ArmCannon = armCannon.Gameplay
        });
    }

    /// <summary>The art origin of a pose's figures. The pose must carry art.</summary>
    internal int ArtOrigin(SamusPoseId pose)
    {
        if (!artOrigins.TryGetValue(pose, out var origin))
            throw new ArgumentOutOfRangeException(nameof(pose), pose, "The pose has no record in the pose tables.");
        return origin;
    }

    /// <summary>The pose's frames keyed by animation identifier, with each frame's origin rise. The pose must
    /// carry art.</summary>
    internal IReadOnlyDictionary<SamusAnimationFrame, int> FramesOf(SamusPoseId pose)
    {
        if (!frames.TryGetValue(pose, out var delayTable))
            throw new ArgumentOutOfRangeException(nameof(pose), pose, "The pose has no record in the pose tables.");
        return delayTable;
    }

    private string? contentIdentity;

    /// <summary>
    /// Computed once and cached. This is only valid because every hashed input is copied or fixed
    /// when the object is built.
    /// </summary>
    public string ContentIdentity => contentIdentity ??= SelectedPresentationHash.Create("samus-body-game-v2", content =>
    {
        foreach (var pose in SamusPoseNumbers.RecordedPoses)
        {
            var delays = SamusAnimationDelays.AnimationForPose(pose);
            content.Append("art origin", artOrigins[pose]);
            // Each count is written before its entries, so the boundaries between poses stay
            // unambiguous in the hashed stream.
            content.Append("frame count", frames[pose].Count);
            foreach (var (frame, origin) in frames[pose])
            {
                content.AppendName("frame", delays.NameOf(frame));
                content.Append("origin rise", origin);
            }
            var drawn = ShownFrames.PictureFrames[pose];
            content.Append("shown frame count", drawn.Count);
            // Shown frames are sorted here because only the frame tables were put in frame order;
            // unsorted pairs would give an unstable hash.
            foreach (var (shown, picture) in drawn.OrderBy(pair => pair.Key, delays.FrameOrder))
            {
                content.AppendName("shown frame", delays.NameOf(shown));
                content.AppendName("picture frame", delays.NameOf(picture));
            }
        }
        // FromHexString throws unless the identity is even-length hex.
        content.Append("death steps", Convert.FromHexString(DeathSteps.ContentIdentity));
        content.Append("arm cannon", Convert.FromHexString(ArmCannon.ContentIdentity));
    });

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
}
