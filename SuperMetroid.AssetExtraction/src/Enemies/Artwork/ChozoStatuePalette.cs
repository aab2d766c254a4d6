/*
 * Two Chozo statue palettes, with WreckedShip at zero and LowerNorfair at one.
 */
namespace SuperMetroid.AssetExtraction.Enemies.Artwork;
internal enum ChozoStatuePalette { WreckedShip, LowerNorfair }
