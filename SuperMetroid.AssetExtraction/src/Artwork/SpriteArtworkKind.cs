namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// Distinguishes the sprite artwork categories the sprite image preserves.
/// </summary>
public enum SpriteArtworkKind
{
   /// <summary>
   /// Escape-timer tiles.
   /// </summary>
   EscapeTimerTiles = 0,

   /// <summary>
   /// Standard object tiles.
   /// </summary>
   StandardObjects = 1,

   /// <summary>
   /// Samus's body tiles.
   /// </summary>
   SamusBody = 2,

   /// <summary>
   /// Samus's body tiles on the standard objects.
   /// </summary>
   SamusBodyOnStandardObjects = 3,

   /// <summary>
   /// Samus's arm-cannon cover tiles.
   /// </summary>
   SamusArmCannonCover = 4,

   /// <summary>
   /// Grapple beam tiles.
   /// </summary>
   GrappleTiles = 5,

   /// <summary>
   /// Samus's death explosion tiles.
   /// </summary>
   SamusDeathExplosion = 6,

   /// <summary>
   /// Grapple beam tiles on the standard objects.
   /// </summary>
   GrappleTilesOnStandardObjects = 7,

   /// <summary>
   /// Projectile object tiles.
   /// </summary>
   ProjectileObjects = 8,

   /// <summary>
   /// Intro object tiles.
   /// </summary>
   IntroObjects = 9,

   /// <summary>
   /// Gameplay object tiles.
   /// </summary>
   GameplayObjects = 10,

   /// <summary>
   /// Frontend object tiles.
   /// </summary>
   FrontendObjects = 11,

   /// <summary>
   /// Menu object tiles.
   /// </summary>
   MenuObjects = 12,

   /// <summary>
   /// Title object tiles.
   /// </summary>
   TitleObjects = 13,

   /// <summary>
   /// Ceres flight object tiles.
   /// </summary>
   CeresFlightObjects = 14,

   /// <summary>
   /// Ceres destruction object tiles.
   /// </summary>
   CeresDestructionObjects = 15,
}
