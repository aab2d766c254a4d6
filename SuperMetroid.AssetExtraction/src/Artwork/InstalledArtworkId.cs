namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// Names installed artwork the export preserves as an image.
/// </summary>
public enum InstalledArtworkId
{
   /// <summary>
   /// The standard HUD tile graphics.
   /// </summary>
   StandardHudTiles = 1,

   /// <summary>
   /// The first escape-timer skin.
   /// </summary>
   EscapeTimerFirstTiles = 2,

   /// <summary>
   /// The second escape-timer skin.
   /// </summary>
   EscapeTimerSecondTiles = 3,

   /// <summary>
   /// The power beam's tiles.
   /// </summary>
   BeamPowerTiles = 4,

   /// <summary>
   /// The wave beam's tiles.
   /// </summary>
   BeamWaveTiles = 5,

   /// <summary>
   /// The ice beam's tiles.
   /// </summary>
   BeamIceTiles = 6,

   /// <summary>
   /// The wave-ice beam's tiles.
   /// </summary>
   BeamIceWaveTiles = 7,

   /// <summary>
   /// The spazer beam's tiles.
   /// </summary>
   BeamSpazerTiles = 8,

   /// <summary>
   /// The wave-spazer beam's tiles.
   /// </summary>
   BeamSpazerWaveTiles = 9,

   /// <summary>
   /// The spazer-ice beam's tiles.
   /// </summary>
   BeamSpazerIceTiles = 10,

   /// <summary>
   /// The wave-spazer-ice beam's tiles.
   /// </summary>
   BeamSpazerIceWaveTiles = 11,

   /// <summary>
   /// The plasma beam's tiles.
   /// </summary>
   BeamPlasmaTiles = 12,

   /// <summary>
   /// The wave-plasma beam's tiles.
   /// </summary>
   BeamPlasmaWaveTiles = 13,

   /// <summary>
   /// The plasma-ice beam's tiles.
   /// </summary>
   BeamPlasmaIceTiles = 14,

   /// <summary>
   /// The wave-plasma-ice beam's tiles.
   /// </summary>
   BeamPlasmaIceWaveTiles = 15,

   /// <summary>
   /// The ice-wave beam's trail.
   /// </summary>
   ProjectileIceWaveTrailTiles = 16,

   /// <summary>
   /// The missile's trail.
   /// </summary>
   ProjectileMissileTrailTiles = 17,

   /// <summary>
   /// The grapple beam's first point.
   /// </summary>
   GrapplePointFirstTiles = 18,

   /// <summary>
   /// The grapple beam's second point.
   /// </summary>
   GrapplePointSecondTiles = 19,

   /// <summary>
   /// The grapple beam's third point.
   /// </summary>
   GrapplePointThirdTiles = 20,

   /// <summary>
   /// The grapple beam's fourth point.
   /// </summary>
   GrapplePointFourthTiles = 21,

   /// <summary>
   /// The grapple beam's horizontal segment.
   /// </summary>
   GrappleHorizontalSegmentTiles = 22,

   /// <summary>
   /// The grapple beam's diagonal segment.
   /// </summary>
   GrappleDiagonalSegmentTiles = 23,

   /// <summary>
   /// The grapple beam's vertical segment.
   /// </summary>
   GrappleVerticalSegmentTiles = 24,

   /// <summary>
   /// The gunship's first liftoff frame.
   /// </summary>
   GunshipLiftoffFirstTiles = 25,

   /// <summary>
   /// The gunship's second liftoff frame.
   /// </summary>
   GunshipLiftoffSecondTiles = 26,

   /// <summary>
   /// The gunship's third liftoff frame.
   /// </summary>
   GunshipLiftoffThirdTiles = 27,

   /// <summary>
   /// The gunship's fourth liftoff frame.
   /// </summary>
   GunshipLiftoffFourthTiles = 28,

   /// <summary>
   /// The gunship's fifth liftoff frame.
   /// </summary>
   GunshipLiftoffFifthTiles = 29,

   /// <summary>
   /// The chainsaw beam's tiles.
   /// </summary>
   BeamChainsawTiles = 30,

   /// <summary>
   /// The spacetime beam's tiles.
   /// </summary>
   BeamSpacetimeTiles = 31,

   /// <summary>
   /// The standard object tiles.
   /// </summary>
   StandardObjectTiles = 32,

   /// <summary>
   /// The top row of the HUD's tilemap.
   /// </summary>
   HudTopRowTilemap = 33,
}
