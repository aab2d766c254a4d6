/*
 * Builds the pictured planes for intro scene pages and for the portrait with an optional eye
 * overlay. Both come from the installed intro-scene-pictures sheet. Frame names are made by
 * prefixing installed keys, for example "page-" plus a page's key.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>
/// Resolves frames from the installed intro-scene-pictures sprite sheet for
/// the page-flip and eye-blink sequencers.
/// </summary>
public static partial class IntroScenePictures
{
	public const string Portrait = "portrait";

	internal static string Page(IntroScenePage page) => "page-" + IntroScenePageKeys.Installed.Of(page);
	internal static string Eye(IntroEyeFrame frame) => "eye-" + IntroEyeFrameKeys.Installed.Of(frame);

	/// <summary>
	/// A page plane holds exactly one picture, placed at the plane origin with the given shading.
	/// </summary>
	internal static PicturedPlane PagePlane(InstalledSpriteSheets sheets, IntroScenePage page, PictureShading shading) =>
		Plane([new PlacedPlanePicture(Sheet(sheets).Frame(Page(page)), default(Offset16<PlanePixels>), Ensure.NotNull(shading))]);

	internal static PicturedPlane PortraitPlane(InstalledSpriteSheets sheets, IntroEyeFrame? eye, PictureShading shading)
	{
		SpriteSheet sheet = Sheet(sheets);
		var pictures = System.Collections.Immutable.ImmutableArray.CreateBuilder<PlacedPlanePicture>();
		// Shading is checked before any picture is added, and the same shading is shared by the
		// portrait and the eye.
		Ensure.NotNull(shading);
		pictures.Add(new PlacedPlanePicture(sheet.Frame(Portrait), default(Offset16<PlanePixels>), shading));
		// With no eye frame, the plane holds only the portrait; otherwise the eye is laid on top
		// at PortraitEyeCorner, turned into an offset from the origin.
		if (eye is { } frame)
			pictures.Add(new PlacedPlanePicture(
				sheet.Frame(Eye(frame)),
				IntroEyeAnimationDefinitions.PortraitEyeCorner - Position16<PlanePixels>.Zero,
				shading));
		return Plane(pictures.ToImmutable());
	}

	private static SpriteSheet Sheet(InstalledSpriteSheets sheets)
	{
		Ensure.NotNull(sheets);
		return sheets.Get(SpriteSheetId.IntroScenePictures);
	}

	private static PicturedPlane Plane(ImmutableArray<PlacedPlanePicture> placed) => new(placed);
}
