/*
 * Four internal ending transfer kinds, from escape clouds at zero to credits character art at
 * three.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Ending;

internal enum EndingTransferKind { EscapeClouds, ExplosionObjects, EndingFont, CreditsCharacterArt }
