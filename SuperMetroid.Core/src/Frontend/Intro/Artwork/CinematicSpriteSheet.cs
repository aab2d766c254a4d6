using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;
using System;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Frontend.Intro.Artwork;

/// <summary>
/// Bridges a decoded cinematic sprite sheet into drawn sprites. Each
/// animation frame is stored as a <c>{Family.Label}.{Pose.Label}</c>
/// rectangle, and this maps each (family, pose) back to that frame, so no
/// caller handles raw sheet coordinates.
/// </summary>
/// <remarks>
/// The <paramref name="shading"/> resolver maps a <see cref="PictureShade"/>
/// onto the <see cref="PictureShading"/> that <see cref="ScreenSprites"/> carries,
/// and is applied per call:
/// <see cref="Draw(CinematicSpritePose, ScreenSprites, Offset16{ScreenPixels}, PictureShade)"/>
/// resolves the shading and hands the result to
/// <see cref="Draw(CinematicSpritePose, ScreenSprites, Offset16{ScreenPixels}, PictureShading)"/>,
/// while the <see cref="PictureShading"/> overload uses it verbatim.
/// </remarks>
internal sealed partial class CinematicSpriteSheet(
    SpriteSheet sheet,
    CinematicSpriteFamily family,
    Func<PictureShade, PictureShading> shading) : IIntroCinematicSpritePresentation
{
    /// <summary>
    /// The <c>{Family.Label}.{Pose.Label}</c> frame naming, kept in one place.
    /// </summary>
    internal static string FrameName(CinematicSpriteFamily family, CinematicSpritePose pose) =>
        CinematicSpriteFamilyKeys.Installed.Of(family) + "." + CinematicSpritePoseKeys.Installed.Of(pose);

    /// <summary>
    /// The resolver runs on every call, so a changed shade mapping applies to the next draw without
    /// rebuilding this sheet.
    /// </summary>
    public void Draw(
        CinematicSpritePose pose,
        ScreenSprites screenSprites,
        Offset16<ScreenPixels> place,
        PictureShade drawn) =>
        Draw(
            pose,
            screenSprites,
            place,
            Ensure.NotNull(shading, nameof(shading)).Invoke(drawn));

    /// <summary>
    /// Callers holding an already resolved shading use this overload and skip the resolver.
    /// </summary>
    public void Draw(
        CinematicSpritePose pose,
        ScreenSprites screenSprites,
        Offset16<ScreenPixels> place,
        PictureShading shown)
    {
        // The frame is looked up by name on every draw. For example, IntroCaret with a pose gives
        // "IntroCaret." followed by that pose's label, so the sheet must store a frame under
        // exactly that name.
        Ensure.NotNull(screenSprites, nameof(screenSprites)).AddImage(
            Ensure.NotNull(sheet, nameof(sheet)).Frame(FrameName(family, pose)),
            place,
            Ensure.NotNull(shown, nameof(shown)));
    }
}
