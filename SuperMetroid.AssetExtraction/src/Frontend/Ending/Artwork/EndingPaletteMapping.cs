/*
 * Seven public ending palette ids and three internal palette kinds, each numbered from zero.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
public enum EndingPaletteId { Escape, PostCredits, Credits, Explosion, FinalGunship, LogoInitial, LogoCrossfade }
internal enum EndingPaletteKind { WholeScreen, Run, LogoCrossfade }
