/*
 * Four plasma growth stages, twelve plasma wave shapes and four arm cannon cover orientations, all
 * numbered from zero.
 */
namespace SuperMetroid.AssetExtraction.Samus;

internal enum PlasmaGrowthStage { Core, Short, Long, Full }
internal enum PlasmaWaveShape { HorizontalShort, HorizontalLong, DownRightShort, DownRightLong, VerticalShort, VerticalLong, HorizontalThick, DownRightThick, VerticalThick, DownLeftThick, DownLeftShort, DownLeftLong }
public enum SamusArmCannonCoverOrientation { Vertical, Horizontal, DownwardDiagonal, UpwardDiagonal }
