using System.Text.Json.Serialization;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// One installed background artwork set.
/// </summary>
[JsonConverter(typeof(InstalledBackgroundSetJsonConverter))]
public enum InstalledBackgroundSet
{
   /// <summary>
   /// HUD artwork.
   /// </summary>
   Hud,

   /// <summary>
   /// HUD items and effects.
   /// </summary>
   HudItemsAndEffects,

   /// <summary>
   /// Door and sand tiles.
   /// </summary>
   DoorAndSandTiles,

   /// <summary>
   /// Animated light tiles.
   /// </summary>
   AnimatedLightTiles,

   /// <summary>
   /// Machinery tiles.
   /// </summary>
   MachineryTiles,

   /// <summary>
   /// Background and floor tiles.
   /// </summary>
   BackgroundAndFloorTiles,

   /// <summary>
   /// Backdrop and statue tiles.
   /// </summary>
   BackdropAndStatueTiles,

   /// <summary>
   /// Boss background tiles.
   /// </summary>
   BackgroundBossTiles,
}
