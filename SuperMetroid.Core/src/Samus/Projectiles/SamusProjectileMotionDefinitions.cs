/*
 * Holds the fixed motion numbers for Samus's projectiles: three integer constants, four launch
 * speeds in SignedEightEight pixels, and a per-direction table of three acceleration pairs each.
 * Everything is static and read-only, and static initializers build it once in textual order.
 * __StateRegister gives the Accelerations table to the state-graph registry as a catalog member.
 * The last static field marks the catalog as initialized once the table exists.
 */
using SuperMetroid.Core.Spatial;

using System.Collections.Generic;



namespace SuperMetroid.Core.Samus.Projectiles;



internal static partial class SamusProjectileMotionDefinitions
{

   /// <summary>
   /// These three int constants are compile-time literals (15, 64, 320), not SignedEightEight
   /// values, so code that uses them compiles the numbers in directly.
   /// </summary>
   internal const int WaveScanLongestReach = 15;

   internal const int MovementWindowApron = 64;

   internal const int MovementWindowFarEdge = 320;



   /// <summary>
   /// Registers this class's state-graph metadata, or returns without registering anything when
   /// Begin returns false. The direction enum and the IdentityTable over direction and
   /// accelerations are registered ahead of the Catalog call, which lists a member of that table
   /// type.
   /// </summary>
   internal static void __StateRegister(IStateGraphRegistry __registry)
   {
      if (!__registry.Begin(typeof(global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileMotionDefinitions)))
      {
         return;
      }
      __registry.Name(typeof(global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileMotionDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileMotionDefinitions"));
      __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirection>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirection"), false);
      global::SuperMetroid.Core.IdentityTable<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirection, global::SuperMetroid.Core.Samus.Projectiles.SamusDirectionAccelerations>.__StateRegister(__registry);
      __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirection>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirection"), false);
      global::SuperMetroid.Core.IdentityTable<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirection, global::SuperMetroid.Core.Samus.Projectiles.SamusDirectionAccelerations>.__StateRegister(__registry);
      // The catalog member reads Accelerations through a lambda, so it yields whatever the field
      // holds when the lambda is invoked, not when registration runs.
      __registry.Catalog(typeof(global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileMotionDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileMotionDefinitions"), new global::SuperMetroid.Core.StateGraphCatalogMember[]
      {
         new global::SuperMetroid.Core.StateGraphCatalogMember("Accelerations", () => Accelerations),
      });
   }



   internal static readonly SignedEightEight CardinalSpeed = SignedEightEight.FromPixels(4);

   /// <summary>
   /// 683/256 of a pixel, about 2.67, which is less than CardinalSpeed's 4; moving this far on both
   /// axes at once covers about 3.77 pixels in a straight line (2.67 × 1.414).
   /// </summary>
   internal static readonly SignedEightEight DiagonalSpeed = SignedEightEight.FromPixelFraction(683, 256);

   internal static readonly SignedEightEight MissileIgnitionSpeed = SignedEightEight.FromPixels(1);

   /// <summary>
   /// 31/16 = 1.9375 pixels, nearly twice MissileIgnitionSpeed's 1 pixel.
   /// </summary>
   internal static readonly SignedEightEight ReflectedMissileIgnitionSpeed = SignedEightEight.FromPixelFraction(31, 16);



   /// <summary>
   /// Maps each of the ten listed directions to three (x, y) pairs, passed in the order the
   /// SamusDirectionAccelerations constructor takes them. Negative y goes with the Up entries and
   /// negative x with the Left ones. Straight directions step 1/16, 1/4, 1 pixel on their single
   /// axis. Diagonals use 1/16, 27/128 (about 0.21) and 91/128 (about 0.71) on both axes. The
   /// facing-left and facing-right variants of straight up, and likewise of straight down, hold
   /// identical numbers.
   /// </summary>
   internal static readonly IdentityTable<SamusProjectileDirection, SamusDirectionAccelerations> Accelerations = new(new Dictionary<SamusProjectileDirection, SamusDirectionAccelerations>
   {
      [SamusProjectileDirection.UpFacingRight] = new(
         new(SignedEightEight.Zero, SignedEightEight.FromPixelFraction(-1, 16)),
         new(SignedEightEight.Zero, SignedEightEight.FromPixelFraction(-1, 4)),
         new(SignedEightEight.Zero, SignedEightEight.FromPixels(-1))),
      [SamusProjectileDirection.UpRight] = new(
         new(SignedEightEight.FromPixelFraction(1, 16), SignedEightEight.FromPixelFraction(-1, 16)),
         new(SignedEightEight.FromPixelFraction(27, 128), SignedEightEight.FromPixelFraction(-27, 128)),
         new(SignedEightEight.FromPixelFraction(91, 128), SignedEightEight.FromPixelFraction(-91, 128))),
      [SamusProjectileDirection.Right] = new(
         new(SignedEightEight.FromPixelFraction(1, 16), SignedEightEight.Zero),
         new(SignedEightEight.FromPixelFraction(1, 4), SignedEightEight.Zero),
         new(SignedEightEight.FromPixels(1), SignedEightEight.Zero)),
      [SamusProjectileDirection.DownRight] = new(
         new(SignedEightEight.FromPixelFraction(1, 16), SignedEightEight.FromPixelFraction(1, 16)),
         new(SignedEightEight.FromPixelFraction(27, 128), SignedEightEight.FromPixelFraction(27, 128)),
         new(SignedEightEight.FromPixelFraction(91, 128), SignedEightEight.FromPixelFraction(91, 128))),
      [SamusProjectileDirection.DownFacingRight] = new(
         new(SignedEightEight.Zero, SignedEightEight.FromPixelFraction(1, 16)),
         new(SignedEightEight.Zero, SignedEightEight.FromPixelFraction(1, 4)),
         new(SignedEightEight.Zero, SignedEightEight.FromPixels(1))),
      [SamusProjectileDirection.DownFacingLeft] = new(
         new(SignedEightEight.Zero, SignedEightEight.FromPixelFraction(1, 16)),
         new(SignedEightEight.Zero, SignedEightEight.FromPixelFraction(1, 4)),
         new(SignedEightEight.Zero, SignedEightEight.FromPixels(1))),
      [SamusProjectileDirection.DownLeft] = new(
         new(SignedEightEight.FromPixelFraction(-1, 16), SignedEightEight.FromPixelFraction(1, 16)),
         new(SignedEightEight.FromPixelFraction(-27, 128), SignedEightEight.FromPixelFraction(27, 128)),
         new(SignedEightEight.FromPixelFraction(-91, 128), SignedEightEight.FromPixelFraction(91, 128))),
      [SamusProjectileDirection.Left] = new(
         new(SignedEightEight.FromPixelFraction(-1, 16), SignedEightEight.Zero),
         new(SignedEightEight.FromPixelFraction(-1, 4), SignedEightEight.Zero),
         new(SignedEightEight.FromPixels(-1), SignedEightEight.Zero)),
      [SamusProjectileDirection.UpLeft] = new(
         new(SignedEightEight.FromPixelFraction(-1, 16), SignedEightEight.FromPixelFraction(-1, 16)),
         new(SignedEightEight.FromPixelFraction(-27, 128), SignedEightEight.FromPixelFraction(-27, 128)),
         new(SignedEightEight.FromPixelFraction(-91, 128), SignedEightEight.FromPixelFraction(-91, 128))),
      [SamusProjectileDirection.UpFacingLeft] = new(
         new(SignedEightEight.Zero, SignedEightEight.FromPixelFraction(-1, 16)),
         new(SignedEightEight.Zero, SignedEightEight.FromPixelFraction(-1, 4)),
         new(SignedEightEight.Zero, SignedEightEight.FromPixels(-1))),
   });

   /// <summary>
   /// Static initializers run in textual order, so Mark is called only after the speeds and
   /// Accelerations above are assigned; placing this field higher would run Mark before them.
   /// </summary>
   private static readonly bool __StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileMotionDefinitions));

}
