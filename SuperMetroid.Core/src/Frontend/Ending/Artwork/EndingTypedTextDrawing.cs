/*
 * Builds sprite frame names for typed ending text and draws one frame per letter typed so far,
 * using the completion-text family key, the text's key and a letter count.
 */
using SuperMetroid.Core.Assets;
using Offset16 = global::SuperMetroid.Core.Spatial.Offset16<global::SuperMetroid.Core.Spatial.ScreenPixels>;
using SuperMetroid.Core.Frontend.Intro.Artwork;
namespace SuperMetroid.Core.Frontend.Ending.Artwork;
/// <summary>Types the ending's messages onto a screen.</summary>
public static partial class EndingTypedTextDrawing
{
/// <summary>
/// With Letters 3 the name ends in ".Letter3", after the family and text keys joined by dots.
/// </summary>
public static string LetterFrameName(EndingTextTyping typed) =>
CinematicSpriteFamilyKeys.Installed.Of(EndingSpriteSheets.Cinematic(EndingSpriteFamily.EndingCompletionText)) + "." + EndingTypedTextKeys.Installed.Of(typed.Text) + ".Letter" + typed.Letters;
/// <summary>
/// Adds every letter of the shown text.
/// </summary>
public static void DrawText(
SpriteSheet sheet,
EndingTextTyping typed,
ScreenSprites sprites,
Offset16 origin,
PictureShading shading)
{
Ensure.NotNull(shading);
Ensure.NotNull(sheet);
Ensure.NotNull(sprites);
// Each letter count has its own frame, so counts 1 to Letters are added in order; with Letters at
// 0 or below nothing is drawn.
for (int letter = 1; letter <= typed.Letters; letter++)
{
var frame = LetterFrameName(typed with { Letters = letter });
// Frames the sheet reports as showing nothing are skipped.
if (!sheet.ShowsNothing(frame))
sprites.AddImage(sheet.Frame(frame), origin, shading);
}
}
internal static void __StateRegister(IStateGraphRegistry __registry)
{
if (!__registry.Begin(typeof(EndingTypedTextDrawing)))
return;
__registry.Name(typeof(EndingTypedTextDrawing), new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTypedTextDrawing"));
}
}
