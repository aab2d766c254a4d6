/*
 * Holds a Ceres door's colours: two 15-colour sets (normal and escape) and a glow of 8 steps, each
 * of 6 colours. The constructor checks every size and copies the data. The accessors then read
 * single colours by index, so stored data never changes.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Areas.Ceres.Artwork;

/// <summary>
/// Reads and serves the Ceres hatch colours and their repeating glow.
/// </summary>
public sealed partial class CeresDoorVisuals
{
   private readonly RgbColor[] normal;
   private readonly RgbColor[] escape;
   private readonly RgbColor[][] animation;

   internal CeresDoorVisuals(
      RgbColor[] normal,
      RgbColor[] escape,
      RgbColor[][] animation)
   {
      Ensure.NotNull(normal);
      Ensure.NotNull(escape);
      Ensure.NotNull(animation);

      if (normal.Length != 15)
      {
         throw new InvalidDataException(
            $"Ceres-door normal colours hold {normal.Length}; expected " +
            $"{15}.");
      }

      if (escape.Length != 15)
      {
         throw new InvalidDataException(
            $"Ceres-door escape colours hold {escape.Length}; expected " +
            $"{15}.");
      }

      // Null inner steps are rejected here, before the copy below calls ToArray on each one.
      if (animation.Length != 8 || animation.Any(
         static step => step is null || step.Length != 6))
      {
         throw new InvalidDataException(
            $"Ceres-door glow requires {8} " +
            $"steps of {6} colours.");
      }

      // Copies both the outer and the inner arrays, so later changes to the caller's arrays never
      // reach the stored colours.
      this.normal = [.. normal];
      this.escape = [.. escape];
      this.animation = [.. animation.Select(static step => step.ToArray())];
   }

   /// <summary>
   /// The 0 to 14 bounds match the 15 colours checked in the constructor; AnimationColor bounds
   /// step to 0 to 7 and colour to 0 to 5 the same way.
   /// </summary>
   public RgbColor NormalColor(int color) =>
      normal[Ensure.BetweenInclusive(0, 14, color)];

   public RgbColor EscapeColor(int color) =>
      escape[Ensure.BetweenInclusive(0, 14, color)];

   public RgbColor AnimationColor(int step, int color) =>
      animation
         [Ensure.BetweenInclusive(0, 7, step)]
         [Ensure.BetweenInclusive(0, 5, color)];
}
