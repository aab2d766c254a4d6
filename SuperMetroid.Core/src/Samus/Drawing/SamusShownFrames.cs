namespace SuperMetroid.Core.Samus.Drawing;

using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Poses;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

/// <summary>
///     The game-wide list of the animation frames of each pose that Samus's body is shown with on
///     the screen, and the picture frame drawn for each of them. Every picture frame a pose is
///     shown with is one of that pose's own frames (the constructor checks it).
/// </summary>
public sealed partial class SamusShownFrames : IStateGraphNode
{
    private readonly Dictionary<SamusPoseId, IReadOnlyDictionary<SamusAnimationFrame, SamusAnimationFrame>> pictureFrames;

    // The state's own factory is the generated reconstructor, which assigns the field directly.
    internal SamusShownFrames(IReadOnlyDictionary<SamusPoseId, IReadOnlyDictionary<SamusAnimationFrame, SamusAnimationFrame>> pictureFrames)
    {
        Ensure.NotNull(pictureFrames);

        // A null frame map is rejected, but an empty one passes here; PictureFrame(SamusState)
        // later treats an empty map as a pose that no path of the game reaches.
        foreach (var (pose, shownFrames) in pictureFrames) {
            if (shownFrames is null) {
                throw new InvalidDataException($"Samus pose {pose} has no shown frames.");
            }

            // A drawn picture must be one of the pose's own pictures, which means it maps to
            // itself. For example, if frame 3 draws picture 1, then frame 1 must map to 1; if it
            // maps to 2, or is absent, the data is rejected.
            foreach (var picture in shownFrames.Values) {
                if (!shownFrames.TryGetValue(picture, out var rememberedPicture)
                        || rememberedPicture != picture) {
                    throw new InvalidDataException($"Samus pose {pose} draws picture frame {picture}, which is not one of its pictures.");
                }
            }
        }

        // Copying the outer map means poses the caller adds or removes afterwards do not reach
        // this instance.
        this.pictureFrames = pictureFrames.ToDictionary(x => x.Key, x => x.Value);
    }

    /// <summary>
    ///     Every animation frame Samus's body is shown with in each pose, and the picture frame
    ///     drawn there.
    /// </summary>
    internal IReadOnlyDictionary<SamusPoseId, IReadOnlyDictionary<SamusAnimationFrame, SamusAnimationFrame>> PictureFrames => pictureFrames;

    /// <summary>The picture frame that shows Samus's body in this pose, on this animation frame.</summary>
    internal bool TryPictureFrame(SamusPoseId pose, SamusAnimationFrame frame, out SamusAnimationFrame picture)
    {
        // The out value must be assigned even when the pose lookup fails and the frame lookup is
        // skipped.
        picture = default;
        return pictureFrames.TryGetValue(pose, out var pictures) && pictures.TryGetValue(frame, out picture);
    }

    /// <summary>
    ///     The picture frame that shows Samus's body in this pose, on this animation frame. That
    ///     Samus's body cannot be shown in a pose like this one is a bug in the caller, and not
    ///     going unnoticed.
    /// </summary>
    internal SamusAnimationFrame PictureFrame(SamusPoseId pose, SamusAnimationFrame frame) =>
        TryPictureFrame(pose, frame, out var picture)
            ? picture
            : throw new InvalidOperationException($"Samus's body cannot show pose {pose} at animation frame {frame}: no path of the game reaches it.");

    /// <summary>The picture frame that shows <paramref name="samus"/>'s body right now.</summary>
    internal SamusAnimationFrame PictureFrame(SamusState samus)
    {
        // An empty map is checked first so that the message names the pose itself, not just one of
        // its frames.
        if (!pictureFrames.TryGetValue(Ensure.NotNull(samus).Pose, out var pictures) || pictures.Count is 0) {
            throw new InvalidOperationException($"Samus's body cannot show pose {samus.Pose}: no path of the game gives it to her.");
        }

        return PictureFrame(samus.Pose, samus.AnimationFrameOf(samus.Pose));
    }

    /// <summary>
    ///     The picture frames that their pose draws its own body with, in the order of the pose's
    ///     animation.
    /// </summary>
    internal IEnumerable<SamusAnimationFrame> Pictures(SamusPoseId pose) =>
        pictureFrames.TryGetValue(pose, out var pictures)
            ? pictures.Where(pair => pair.Key == pair.Value).Select(pair => pair.Key).Order(SamusAnimationDelays.AnimationForPose(pose).FrameOrder)
            : Array.Empty<SamusAnimationFrame>();
}
