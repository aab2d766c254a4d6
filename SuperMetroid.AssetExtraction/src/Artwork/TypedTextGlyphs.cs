using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

internal static partial class TypedTextGlyphs
{
   /// <summary>
   /// The typewriter text's glyphs, grouped by the step whose sprite draws each as it appears.
   ///
   /// Each step's sprite must hold every part of the step before it, moved by the scroll; the
   /// parts it holds beyond those form the glyphs that step adds.
   /// </summary>
   internal static SpriteFramePart[][] Of(String text, IReadOnlyList<SpriteFrame> steps,
      Offset16<ScreenPixels> scroll)
   {
      Ensure.NotNull(steps);

      var grouped = new SpriteFramePart[steps.Count][];
      // Starts empty, so every part of the first step counts as a glyph that step adds.
      List<SpriteFramePart> remaining = [];
      for (var step = 0; step < steps.Count; step++)
      {
         List<SpriteFramePart> glyph = [];
         foreach (var part in steps[step].Parts)
         {
            // Remove drops one equal entry per match, so a part repeated in the previous step must
            // appear here as often.
            if (!remaining.Remove(part))
               glyph.Add(part);
         }

         if (remaining.Count > 0)
            throw new InvalidDataException(
               $"Step {step} of typed text {text} leaves out {remaining.Count} parts of the step before it, moved by its scroll.");

         grouped[step] = [.. glyph];
         // The next step must still hold each of this step's parts, moved by the scroll.
         remaining = [.. steps[step].Parts.Select(part => part with { Offset = part.Offset + scroll })];
      }

      return grouped;
   }
}
