/*
 * Exposes one cinematic sprite family together with its sprite compositions, looked up by pose
 * through a dictionary that offers no way to add or replace poses.
 */
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

internal interface ICinematicSpriteFrames
{
    CinematicSpriteFamily Family { get; }

    IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> Frames { get; }
}
