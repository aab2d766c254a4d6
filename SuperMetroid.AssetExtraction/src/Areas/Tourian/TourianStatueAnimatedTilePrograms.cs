using SuperMetroid.AssetExtraction.Fx;
using SuperMetroid.Core.Areas.Tourian;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.AssetExtraction.Areas.Tourian;

internal static partial class TourianStatueAnimatedTilePrograms
{
   /// <summary>
   /// Lazy: each definition is looked up only when enumeration reaches it, always in the order
   /// Phantoon, Ridley, Draygon, Kraid.
   /// </summary>
   internal static IEnumerable<TourianStatueAnimationDefinition> All
   {
      get
      {
         yield return Require(TourianStatue.Phantoon);
         yield return Require(TourianStatue.Ridley);
         yield return Require(TourianStatue.Draygon);
         yield return Require(TourianStatue.Kraid);
      }
   }

   internal static BlockAnimation ObjectOf(TourianStatue statue) =>
      RoomFxBlockAnimationPictures.TourianStatueWindow(statue).Object;

   private static TourianStatueAnimationDefinition Require(TourianStatue statue) =>
      TourianStatueAnimationDefinitions.Statues[statue];
}
