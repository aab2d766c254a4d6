/*
 * Twenty enemy extended frame families, plus three layer choices: Sprites, SpritesBesideBg2 and
 * Bg2Only.
 */
namespace SuperMetroid.AssetExtraction.World.Artwork;
internal enum EnemyExtendedFrameFamily { WalkingPirate, WallPirate, NinjaPirate, RidleyBody, Draygon, SporeSpawn, CeresSteam, Oum, CrocomireTongue, CrocomireBody, BombTorizo, GoldenTorizo, KraidArm, TorizoJumpBack, TorizoFacingLeftSpringing, TorizoCombat, MotherBrainBody, Phantoon, CrocomireSkeleton, KraidFoot }
internal enum EnemyExtendedFrameLayers { Sprites, SpritesBesideBg2, Bg2Only }
