/*
 * Adapts a cinematic actor into an ending sprite: the actor is kept under its full generic type
 * for drawing and is exposed through the base Sprite property as its cue-only interface, and Draw
 * picks this sprite's pictures from the given art before the shared pose drawing.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>A cinematic-backed sprite.</summary>
internal sealed partial class EndingPictureSprite : EndingSprite
{
    public EndingPictureSprite(
        CinematicActor<EndingSceneAnimation, CinematicSpritePose, EndingSceneCue> picture, EndingSpriteRole role)
        : base(role) { Picture = Ensure.NotNull(picture); }

    internal CinematicActor<EndingSceneAnimation, CinematicSpritePose, EndingSceneCue> Picture { get; }

    public override ICinematicActor<EndingSceneCue> Sprite => Picture;
    internal override void Draw(ScreenSprites screenSprites, EndingSpriteArt art) =>
        CinematicPoseActors.Draw(Picture, screenSprites,
            Ensure.NotNull(art).Pictures(Definition.Pictures));
}
