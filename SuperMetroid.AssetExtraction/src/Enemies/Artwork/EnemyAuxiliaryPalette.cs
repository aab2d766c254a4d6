/*
 * Declares seven auxiliary enemy palettes and seven powered wrecked ship parts, each list numbered
 * from zero.
 */
namespace SuperMetroid.AssetExtraction.Enemies.Artwork;
public enum EnemyAuxiliaryPalette { FaceBlock, DeadSidehopper, GoldenTorizoBody, GoldenTorizoBelly, Atomic, WreckedShip, Wrecker }

public enum WreckedShipPoweredPart { Shared, GreenDoors, MagentaDoors, BlueDoors, Foreground, Background, Lights }
