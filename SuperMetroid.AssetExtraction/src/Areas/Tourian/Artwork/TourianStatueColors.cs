/*
 * Keeps the Tourian statue colour data: fixed counts of eye and grey colours, the name, version
 * and band sizes of a JSON colour file, and a palette object holding separate bands of base,
 * statue, grey and per-statue eye colours. Each band copies its input array and checks every index
 * before reading.
 */
using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.Core;
using SuperMetroid.Core.Areas.Tourian;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Areas.Tourian.Artwork;

public static partial class TourianStatueColorDefinitions
{
   public const Int32 EyeColorCount = 4;

   public const Int32 GreyColorCount = 8;

   public static IReadOnlyDictionary<TourianStatue, PictureShade> EyeGlows { get; }

   public static IReadOnlyList<TourianStatue> EyeGlowOrder { get; }
}

public static partial class TourianStatueColorFormat
{
   public const String FileName = "tourian-statue-colors.json";

   public const Int32 Version = 2;

   public const Int32 BaseColorCount = 16;

   public const Int32 StatueColorCount = 16;
}

public sealed partial class TourianStatuePalettes
{
   internal readonly PaletteBand baseColors;
   internal readonly PaletteBand statueColors;
   private readonly Dictionary<TourianStatue, PaletteBand> eyeColors;
   internal readonly PaletteBand greyColors;

   internal TourianStatuePalettes(
      PaletteBand baseColors,
      PaletteBand statueColors,
      Dictionary<TourianStatue, PaletteBand> eyeColors,
      PaletteBand greyColors)
   {
      this.baseColors = baseColors;
      this.statueColors = statueColors;
      this.eyeColors = eyeColors;
      this.greyColors = greyColors;
   }

   /// <summary>
   /// An unknown statue throws here, and a known statue's band then checks the colour index itself.
   /// </summary>
   public RgbColor ResolveEye(TourianStatue statue, Int32 color) =>
      eyeColors.TryGetValue(statue, out var eyeColor)
         ? eyeColor.Read(color)
         : throw new ArgumentOutOfRangeException(nameof(statue), statue, "Undefined Tourian statue.");

   public RgbColor BaseColor(Int32 color) => baseColors.Read(color);

   public RgbColor StatueColor(Int32 color) => statueColors.Read(color);

   public RgbColor GreyColor(Int32 color) => greyColors.Read(color);

   internal sealed class PaletteBand
   {
      private readonly RgbColor[] colors;

      /// <summary>
      /// The copy keeps later changes to the caller's array out of the band.
      /// </summary>
      internal PaletteBand(RgbColor[] colors) => this.colors = colors.ToArray();

      internal RgbColor Read(Int32 color)
      {
         // The unsigned cast turns a negative index into a huge value, so one comparison rejects
         // both ends: -1 becomes 4294967295.
         if ((UInt32) color >= (UInt32) colors.Length)
            throw new ArgumentOutOfRangeException(nameof(color));

         return colors[color];
      }
   }
}
