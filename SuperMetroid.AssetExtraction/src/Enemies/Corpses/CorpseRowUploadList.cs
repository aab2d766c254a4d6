/*
 * Declares ten corpse row upload lists, numbered zero to nine, and five rotting corpse species.
 */
namespace SuperMetroid.AssetExtraction.Enemies.Corpses;
internal enum CorpseRowUploadList { SidehopperBabyMetroidVictim, SidehopperAlreadyDead, ZoomerOnItsBack, ZoomerUpright, SecondZoomerOnItsBack, RipperLevel, RipperTilted, Skree, SecondSkree, ThirdSkree }
internal enum RottingCorpseSpecies { Torizo, Sidehopper, Zoomer, Ripper, Skree }
