/*
 * Holds fixed tables that map each spawner (an enemy, a sheet owner or a common routine) to the
 * enemy projectile frame ids and room effect actor kinds listed for it. Each owner gets a pair of
 * arrays, one of EnemyProjectileFrameId and one of RoomEffectActorKind, and each pair is wrapped
 * in a SpawnedObjects. The pairs are grouped four ways: ByEnemy and SharedByEnemy are keyed by
 * EnemyDefinitionId, BySheet is keyed by SpawnedObjectOwner, and the Common list tags each pair
 * with a CommonSpawner. The arrays are declared above these tables because static initializers in
 * one file run top to bottom, and a table built first would capture null arrays. __StateRegister
 * reports the class and the collection types its tables use to a state graph registry.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.AssetExtraction.Enemies.Artwork;

internal static partial class SpawnedObjectFrameDefinitions
{
    /// <summary>
    /// Four Botwoon frame ids for the ByEnemy entry. BotwoonSharedProjectiles lists the same four
    /// in the same order but is a separate array, so editing one leaves the other as it was. The
    /// readonly modifier stops the field from pointing at another array, but it does not stop the
    /// array's elements from being changed.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] BotwoonProjectiles =
    [
        EnemyProjectileFrameId.BotwoonSpikeBullet,
        EnemyProjectileFrameId.BotwoonBubbleBullet,
        EnemyProjectileFrameId.BotwoonPoison,
        EnemyProjectileFrameId.BotwoonSpit,
    ];

    /// <summary>
    /// Empty like BotwoonSharedEffectActors, held in its own array.
    /// </summary>
    private static readonly RoomEffectActorKind[] BotwoonEffectActors = [];

    /// <summary>
    /// Crocomire's ByEnemy pair holds one spit frame id and no effect actors.
    /// CrocomireSharedProjectiles holds the same single id for SharedByEnemy, so a change here does
    /// not reach that table.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] CrocomireProjectiles = [EnemyProjectileFrameId.CrocomireSpit];
    private static readonly RoomEffectActorKind[] CrocomireEffectActors = [];

    /// <summary>
    /// FakeKraid follows the same pattern: the nail id appears here and in
    /// FakeKraidSharedProjectiles, and neither table lists any effect actors.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] FakeKraidProjectiles = [EnemyProjectileFrameId.FakeKraidNail];
    private static readonly RoomEffectActorKind[] FakeKraidEffectActors = [];

    /// <summary>
    /// Built during type initialization by filtering every EnemyProjectileFrameId value down to
    /// those whose numeric value lies from PhantoonFire1 to PhantoonFire16 inclusive. The result
    /// therefore depends on how the enum numbers its members, not on their names. If the sixteen
    /// members have consecutive values, the array holds those sixteen in ascending value order. Any
    /// other member whose value falls inside that span is picked up too.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] PhantoonProjectiles = Enum.GetValues<EnemyProjectileFrameId>().Where(static value => value >= EnemyProjectileFrameId.PhantoonFire1 && value <= EnemyProjectileFrameId.PhantoonFire16).ToArray();
    /// <summary>
    /// An empty array rather than null, so a reader of the Phantoon ByEnemy entry gets zero effect
    /// actors to walk over.
    /// </summary>
    private static readonly RoomEffectActorKind[] PhantoonEffectActors = [];

    /// <summary>
    /// Spore Spawn's ByEnemy pair holds one spore frame id and no effect actors;
    /// SporeSpawnSharedProjectiles repeats the id for SharedByEnemy.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] SporeSpawnProjectiles = [EnemyProjectileFrameId.SporeSpawnSpores];
    private static readonly RoomEffectActorKind[] SporeSpawnEffectActors = [];

    /// <summary>
    /// Because &amp;&amp; binds tighter than ||, the filter keeps a value in three cases: it lies
    /// between TorizoOrbHorizontal18 and TorizoOrbTiltedUp68 inclusive, it lies between
    /// TorizoGreenOrb and TorizoOrbTransitionRed12 inclusive, or it equals TorizoEyebeamSpark. For
    /// example, TorizoEyebeamSpark is kept even if its value lies outside both spans. Like the
    /// Phantoon filter, this goes by numeric order. TorizoSharedProjectiles instead names its ids
    /// one by one and does not include TorizoGreenOrb, TorizoOrbTransitionRed12 or
    /// TorizoEyebeamSpark.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] TorizoProjectiles = Enum.GetValues<EnemyProjectileFrameId>().Where(static value => value >= EnemyProjectileFrameId.TorizoOrbHorizontal18 && value <= EnemyProjectileFrameId.TorizoOrbTiltedUp68 || value >= EnemyProjectileFrameId.TorizoGreenOrb && value <= EnemyProjectileFrameId.TorizoOrbTransitionRed12 || value == EnemyProjectileFrameId.TorizoEyebeamSpark).ToArray();
    /// <summary>
    /// Empty like TorizoSharedEffectActors.
    /// </summary>
    private static readonly RoomEffectActorKind[] TorizoEffectActors = [];

    /// <summary>
    /// Alcoon's single frame id, AcidicBlob, is the same id that BeetomSharedProjectiles names. A
    /// frame id may appear under more than one owner in these tables.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] AlcoonProjectiles = [EnemyProjectileFrameId.AcidicBlob];
    private static readonly RoomEffectActorKind[] AlcoonEffectActors = [];

    /// <summary>
    /// The PlasmaFireball id listed here for Cacatac is also the only id in
    /// FirefleaSharedProjectiles.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] CacatacProjectiles = [EnemyProjectileFrameId.PlasmaFireball];
    private static readonly RoomEffectActorKind[] CacatacEffectActors = [];

    /// <summary>
    /// Dragon's fireball id, repeated in DragonSharedProjectiles for the SharedByEnemy table.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] DragonProjectiles = [EnemyProjectileFrameId.DragonFireball];
    private static readonly RoomEffectActorKind[] DragonEffectActors = [];

    /// <summary>
    /// FuneNamihe's one id has only a ByEnemy entry. SharedByEnemy has no FuneNamihe key, so a
    /// lookup there must handle the key being absent.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] FuneNamiheProjectiles = [EnemyProjectileFrameId.FuneSpitballHorizontal];
    private static readonly RoomEffectActorKind[] FuneNamiheEffectActors = [];

    /// <summary>
    /// Kago's id is Leg, which KagoSharedProjectiles and six of the eleven Common projectile arrays
    /// also name.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] KagoProjectiles = [EnemyProjectileFrameId.Leg];
    private static readonly RoomEffectActorKind[] KagoEffectActors = [];

    /// <summary>
    /// KiHunter is one of eight ByEnemy keys with no SharedByEnemy entry. The others are Alcoon,
    /// Cacatac, FuneNamihe, Metaree, NuclearWaffle, Polyp and Spark.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] KiHunterProjectiles = [EnemyProjectileFrameId.KiHunterFire];
    private static readonly RoomEffectActorKind[] KiHunterEffectActors = [];

    private static readonly EnemyProjectileFrameId[] MagdolliteProjectiles = [EnemyProjectileFrameId.Magmaball];
    private static readonly RoomEffectActorKind[] MagdolliteEffectActors = [];

    private static readonly EnemyProjectileFrameId[] MetareeProjectiles = [EnemyProjectileFrameId.MetareeMucus];
    private static readonly RoomEffectActorKind[] MetareeEffectActors = [];

    /// <summary>
    /// Metroid's pair is the first in ByEnemy with effect actors. The projectile id and both actor
    /// kinds match MetroidSharedProjectiles and MetroidSharedEffectActors element for element.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] MetroidProjectiles = [EnemyProjectileFrameId.MetroidDeath1];
    private static readonly RoomEffectActorKind[] MetroidEffectActors = [RoomEffectActorKind.MetroidElectricity, RoomEffectActorKind.MetroidShell];

    /// <summary>
    /// NuclearWaffle pairs one projectile id with four effect actor kinds, the longest effect actor
    /// list among the ByEnemy entries. They are kept in the order written: body, right explosion,
    /// left explosion, splash.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] NuclearWaffleProjectiles = [EnemyProjectileFrameId.NuclearWaffleSucker];
    private static readonly RoomEffectActorKind[] NuclearWaffleEffectActors = [RoomEffectActorKind.NuclearWaffleBody, RoomEffectActorKind.NuclearWaffleRightExplosion, RoomEffectActorKind.NuclearWaffleLeftExplosion, RoomEffectActorKind.NuclearWaffleSplash];

    private static readonly EnemyProjectileFrameId[] PolypProjectiles = [EnemyProjectileFrameId.PolypPullySpits];
    private static readonly RoomEffectActorKind[] PolypEffectActors = [];

    /// <summary>
    /// Powamp's fire id appears again, unchanged, in PowampSharedProjectiles.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] PowampProjectiles = [EnemyProjectileFrameId.PowampFire];
    private static readonly RoomEffectActorKind[] PowampEffectActors = [];

    private static readonly EnemyProjectileFrameId[] SkreeProjectiles = [EnemyProjectileFrameId.SkreeBullet];
    private static readonly RoomEffectActorKind[] SkreeEffectActors = [];

    /// <summary>
    /// NinjaSpacePirate pairs its shot id with RisingDustPuff, and the SharedByEnemy pair for the
    /// same key holds the same two.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] NinjaSpacePirateProjectiles = [EnemyProjectileFrameId.ShotNinjaPirate];
    private static readonly RoomEffectActorKind[] NinjaSpacePirateEffectActors = [RoomEffectActorKind.RisingDustPuff];

    /// <summary>
    /// Spark's pair, an orb frame plus FallingSparkTrail, exists only in ByEnemy.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] SparkProjectiles = [EnemyProjectileFrameId.SparkOrb];
    private static readonly RoomEffectActorKind[] SparkEffectActors = [RoomEffectActorKind.FallingSparkTrail];

    /// <summary>
    /// YappingMaw lists two base actor kinds, facing down and facing up, in that order. The
    /// SharedByEnemy pair for YappingMaw holds the same three ids.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] YappingMawProjectiles = [EnemyProjectileFrameId.YappingMawsHuhLaser];
    private static readonly RoomEffectActorKind[] YappingMawEffectActors = [RoomEffectActorKind.YappingMawBaseFacingDown, RoomEffectActorKind.YappingMawBaseFacingUp];

    /// <summary>
    /// From here down, the arrays feed SharedByEnemy, BySheet and Common, not ByEnemy. This pair
    /// and the next two go into BySheet under SpawnedObjectOwner keys, even though their names
    /// contain Shared.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] CeresElevatorDoorSharedProjectiles = [EnemyProjectileFrameId.CeresFunnelAlarmWithFlashingRedLight];
    private static readonly RoomEffectActorKind[] CeresElevatorDoorSharedEffectActors = [];

    /// <summary>
    /// Three steam ids for the CeresSteam sheet owner, listed fast, medium, slow.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] CeresSteamSharedProjectiles = [EnemyProjectileFrameId.BlueSteamFast, EnemyProjectileFrameId.BlueSteamMedium, EnemyProjectileFrameId.BlueSteamSlow];
    private static readonly RoomEffectActorKind[] CeresSteamSharedEffectActors = [];

    private static readonly EnemyProjectileFrameId[] TourianEntranceStatueSharedProjectiles = [EnemyProjectileFrameId.TourianStatueGreenLightning];
    private static readonly RoomEffectActorKind[] TourianEntranceStatueSharedEffectActors = [];

    /// <summary>
    /// The SharedByEnemy arrays start here. Botwoon's entry holds the same four ids as
    /// BotwoonProjectiles.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] BotwoonSharedProjectiles = [EnemyProjectileFrameId.BotwoonSpikeBullet, EnemyProjectileFrameId.BotwoonBubbleBullet, EnemyProjectileFrameId.BotwoonPoison, EnemyProjectileFrameId.BotwoonSpit];
    private static readonly RoomEffectActorKind[] BotwoonSharedEffectActors = [];

    private static readonly EnemyProjectileFrameId[] CrocomireSharedProjectiles = [EnemyProjectileFrameId.CrocomireSpit];
    private static readonly RoomEffectActorKind[] CrocomireSharedEffectActors = [];

    /// <summary>
    /// Draygon has a SharedByEnemy entry but no ByEnemy entry. Its pair holds an acid drop id and
    /// two effect actor kinds, foam and breath bubbles.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] DraygonSharedProjectiles = [EnemyProjectileFrameId.DraygonAcidDrop];
    private static readonly RoomEffectActorKind[] DraygonSharedEffectActors = [RoomEffectActorKind.DraygonFoam, RoomEffectActorKind.DraygonBreathBubbles];

    private static readonly EnemyProjectileFrameId[] FakeKraidSharedProjectiles = [EnemyProjectileFrameId.FakeKraidNail];
    private static readonly RoomEffectActorKind[] FakeKraidSharedEffectActors = [];

    /// <summary>
    /// Kraid, like Draygon, appears only in SharedByEnemy, with one projectile id and no effect
    /// actors.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] KraidSharedProjectiles = [EnemyProjectileFrameId.KraidOfSpaghett];
    private static readonly RoomEffectActorKind[] KraidSharedEffectActors = [];

    /// <summary>
    /// Stored under the RidleyBabyMetroidEntity key in SharedByEnemy, not under a BabyMetroid key,
    /// so searching the table by this array's name will not find it.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] BabyMetroidSharedProjectiles = [EnemyProjectileFrameId.BabyMetroidWhiteBalloon];
    private static readonly RoomEffectActorKind[] BabyMetroidSharedEffectActors = [];

    /// <summary>
    /// Stored under the RidleyCeres key in SharedByEnemy; the key's name and the array's name
    /// differ.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] BabyMetroidCutsceneSharedProjectiles = [EnemyProjectileFrameId.BabyMetroidCage2];
    private static readonly RoomEffectActorKind[] BabyMetroidCutsceneSharedEffectActors = [];

    /// <summary>
    /// MotherBrainBody's two ids, cloud then pulse. MotherBrainTankGlassSheetProjectiles repeats
    /// both and adds the mouth laser for its BySheet entry.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] MotherBrainBodySharedProjectiles = [EnemyProjectileFrameId.MotherBrainBodyCloud, EnemyProjectileFrameId.MotherBrainBodyPulse];
    private static readonly RoomEffectActorKind[] MotherBrainBodySharedEffectActors = [];

    private static readonly EnemyProjectileFrameId[] RinkaSharedProjectiles = [EnemyProjectileFrameId.RinkaPurpleFireball];
    private static readonly RoomEffectActorKind[] RinkaSharedEffectActors = [];

    private static readonly EnemyProjectileFrameId[] ZebetiteSharedProjectiles = [EnemyProjectileFrameId.ZebetiteBeamEmitter];
    private static readonly RoomEffectActorKind[] ZebetiteSharedEffectActors = [];

    /// <summary>
    /// Names the sixteen Phantoon fire ids one by one in suffix order, while PhantoonProjectiles
    /// derives its list from an enum value range. The two arrays hold the same ids in the same
    /// order only if PhantoonFire1 through PhantoonFire16 rise in value in that order with no other
    /// member's value between them.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] PhantoonSharedProjectiles = [EnemyProjectileFrameId.PhantoonFire1, EnemyProjectileFrameId.PhantoonFire2, EnemyProjectileFrameId.PhantoonFire3, EnemyProjectileFrameId.PhantoonFire4, EnemyProjectileFrameId.PhantoonFire5, EnemyProjectileFrameId.PhantoonFire6, EnemyProjectileFrameId.PhantoonFire7, EnemyProjectileFrameId.PhantoonFire8, EnemyProjectileFrameId.PhantoonFire9, EnemyProjectileFrameId.PhantoonFire10, EnemyProjectileFrameId.PhantoonFire11, EnemyProjectileFrameId.PhantoonFire12, EnemyProjectileFrameId.PhantoonFire13, EnemyProjectileFrameId.PhantoonFire14, EnemyProjectileFrameId.PhantoonFire15, EnemyProjectileFrameId.PhantoonFire16];
    private static readonly RoomEffectActorKind[] PhantoonSharedEffectActors = [];

    /// <summary>
    /// CeresRidleyEntity and, in the next pair, Ridley each get one fireball id.
    /// CommonRidleyProjectilesProjectiles names the same RidleyFireball for its Common entry.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] CeresRidleyEntitySharedProjectiles = [EnemyProjectileFrameId.CeresRidleyFireball];
    private static readonly RoomEffectActorKind[] CeresRidleyEntitySharedEffectActors = [];

    private static readonly EnemyProjectileFrameId[] RidleyEntitySharedProjectiles = [EnemyProjectileFrameId.RidleyFireball];
    private static readonly RoomEffectActorKind[] RidleyEntitySharedEffectActors = [];

    private static readonly EnemyProjectileFrameId[] SporeSpawnSharedProjectiles = [EnemyProjectileFrameId.SporeSpawnSpores];
    private static readonly RoomEffectActorKind[] SporeSpawnSharedEffectActors = [];

    /// <summary>
    /// Lists 53 ids by name: twelve horizontal ids, twelve tilted down-or-up ids, then twenty-nine
    /// tilted-up ids, the last of which is TorizoOrbTiltedUp68. Both tables key their Torizo pair
    /// under Torizo, but this array does not depend on enum numbering the way TorizoProjectiles
    /// does.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] TorizoSharedProjectiles = [EnemyProjectileFrameId.TorizoOrbHorizontal18, EnemyProjectileFrameId.TorizoOrbHorizontal22, EnemyProjectileFrameId.TorizoOrbHorizontal26, EnemyProjectileFrameId.TorizoOrbHorizontal30, EnemyProjectileFrameId.TorizoOrbHorizontal34, EnemyProjectileFrameId.TorizoOrbHorizontal38, EnemyProjectileFrameId.TorizoOrbHorizontal42, EnemyProjectileFrameId.TorizoOrbHorizontal46, EnemyProjectileFrameId.TorizoOrbHorizontal50, EnemyProjectileFrameId.TorizoOrbHorizontal54, EnemyProjectileFrameId.TorizoOrbHorizontal58, EnemyProjectileFrameId.TorizoOrbHorizontal62, EnemyProjectileFrameId.TorizoOrbTiltedDown52OrUp46, EnemyProjectileFrameId.TorizoOrbTiltedDown56OrUp42, EnemyProjectileFrameId.TorizoOrbTiltedDown60OrUp38, EnemyProjectileFrameId.TorizoOrbTiltedDown64OrUp34, EnemyProjectileFrameId.TorizoOrbTiltedDown68OrUp30, EnemyProjectileFrameId.TorizoOrbTiltedDown72OrUp26, EnemyProjectileFrameId.TorizoOrbTiltedDown76OrUp22, EnemyProjectileFrameId.TorizoOrbTiltedDown80OrUp18, EnemyProjectileFrameId.TorizoOrbTiltedDown85OrUp14, EnemyProjectileFrameId.TorizoOrbTiltedDown90OrUp10, EnemyProjectileFrameId.TorizoOrbTiltedDown95OrUp6, EnemyProjectileFrameId.TorizoOrbTiltedDown100OrUp2, EnemyProjectileFrameId.TorizoOrbTiltedUp70, EnemyProjectileFrameId.TorizoOrbTiltedUp64, EnemyProjectileFrameId.TorizoOrbTiltedUp58, EnemyProjectileFrameId.TorizoOrbTiltedUp54, EnemyProjectileFrameId.TorizoOrbTiltedUp50, EnemyProjectileFrameId.TorizoOrbTiltedUp46, EnemyProjectileFrameId.TorizoOrbTiltedUp44, EnemyProjectileFrameId.TorizoOrbTiltedUp42, EnemyProjectileFrameId.TorizoOrbTiltedUp40, EnemyProjectileFrameId.TorizoOrbTiltedUp38, EnemyProjectileFrameId.TorizoOrbTiltedUp36, EnemyProjectileFrameId.TorizoOrbTiltedUp34, EnemyProjectileFrameId.TorizoOrbTiltedUp32, EnemyProjectileFrameId.TorizoOrbTiltedUp30, EnemyProjectileFrameId.TorizoOrbTiltedUp28, EnemyProjectileFrameId.TorizoOrbTiltedUp26, EnemyProjectileFrameId.TorizoOrbTiltedUp24, EnemyProjectileFrameId.TorizoOrbTiltedUp22, EnemyProjectileFrameId.TorizoOrbTiltedUp20, EnemyProjectileFrameId.TorizoOrbTiltedUp18, EnemyProjectileFrameId.TorizoOrbTiltedUp16, EnemyProjectileFrameId.TorizoOrbTiltedUp14, EnemyProjectileFrameId.TorizoOrbTiltedUp12, EnemyProjectileFrameId.TorizoOrbTiltedUp10, EnemyProjectileFrameId.TorizoOrbTiltedUp8, EnemyProjectileFrameId.TorizoOrbTiltedUp6, EnemyProjectileFrameId.TorizoOrbTiltedUp4, EnemyProjectileFrameId.TorizoOrbTiltedUp2, EnemyProjectileFrameId.TorizoOrbTiltedUp68];
    /// <summary>
    /// Empty: no room effect actor of Core's is the Torizo's.
    /// </summary>
    private static readonly RoomEffectActorKind[] TorizoSharedEffectActors = [];

    /// <summary>
    /// Beetom's AcidicBlob id is the same one listed for Alcoon in ByEnemy.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] BeetomSharedProjectiles = [EnemyProjectileFrameId.AcidicBlob];
    private static readonly RoomEffectActorKind[] BeetomSharedEffectActors = [];

    private static readonly EnemyProjectileFrameId[] BoulderSharedProjectiles = [EnemyProjectileFrameId.BoulderRemainsPeaks];
    private static readonly RoomEffectActorKind[] BoulderSharedEffectActors = [];

    /// <summary>
    /// Goes into SharedByEnemy under the Chozo key. Its two ids are listed breath in, then breath
    /// out.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] ChozoStatueSharedProjectiles = [EnemyProjectileFrameId.ChozoStatueMonsterHeadBreathIn, EnemyProjectileFrameId.ChozoStatueMonsterHeadBreathOut];
    private static readonly RoomEffectActorKind[] ChozoStatueSharedEffectActors = [];

    /// <summary>
    /// Keyed under CorpseSidehopper in SharedByEnemy, and the DeadTorizo pair below is keyed under
    /// CorpseTorizo. The Dead prefix does not appear in those keys.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] DeadSidehopperSharedProjectiles = [EnemyProjectileFrameId.BrightPink];
    private static readonly RoomEffectActorKind[] DeadSidehopperSharedEffectActors = [];

    private static readonly EnemyProjectileFrameId[] DeadTorizoSharedProjectiles = [EnemyProjectileFrameId.ElectricalDischarge];
    private static readonly RoomEffectActorKind[] DeadTorizoSharedEffectActors = [];

    /// <summary>
    /// Unlike the two pairs above, this pair's key, DeadTourian, matches its array name.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] DeadTourianSharedProjectiles = [EnemyProjectileFrameId.TourianStatueFire];
    private static readonly RoomEffectActorKind[] DeadTourianSharedEffectActors = [];

    private static readonly EnemyProjectileFrameId[] DragonSharedProjectiles = [EnemyProjectileFrameId.DragonFireball];
    private static readonly RoomEffectActorKind[] DragonSharedEffectActors = [];

    /// <summary>
    /// Evir's pair holds one bullet id and two effect actor kinds, facing left then facing right.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] EvirSharedProjectiles = [EnemyProjectileFrameId.BulletConsomme];
    private static readonly RoomEffectActorKind[] EvirSharedEffectActors = [RoomEffectActorKind.EvirFacingLeft, RoomEffectActorKind.EvirFacingRight];

    private static readonly EnemyProjectileFrameId[] FirefleaSharedProjectiles = [EnemyProjectileFrameId.PlasmaFireball];
    private static readonly RoomEffectActorKind[] FirefleaSharedEffectActors = [];

    /// <summary>
    /// Gunship appears only in SharedByEnemy, with a single bombs id.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] GunshipSharedProjectiles = [EnemyProjectileFrameId.GunshipBombs];
    private static readonly RoomEffectActorKind[] GunshipSharedEffectActors = [];

    private static readonly EnemyProjectileFrameId[] KagoSharedProjectiles = [EnemyProjectileFrameId.Leg];
    private static readonly RoomEffectActorKind[] KagoSharedEffectActors = [];

    private static readonly EnemyProjectileFrameId[] MagdolliteSharedProjectiles = [EnemyProjectileFrameId.Magmaball];
    private static readonly RoomEffectActorKind[] MagdolliteSharedEffectActors = [];

    private static readonly EnemyProjectileFrameId[] MamaTurtleSharedProjectiles = [EnemyProjectileFrameId.MamaTurtlePoop];
    private static readonly RoomEffectActorKind[] MamaTurtleSharedEffectActors = [];

    private static readonly EnemyProjectileFrameId[] OumSharedProjectiles = [EnemyProjectileFrameId.ProboscisSpiky];
    private static readonly RoomEffectActorKind[] OumSharedEffectActors = [];

    /// <summary>
    /// Metroid's shared pair matches MetroidProjectiles and MetroidEffectActors element for
    /// element.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] MetroidSharedProjectiles = [EnemyProjectileFrameId.MetroidDeath1];
    private static readonly RoomEffectActorKind[] MetroidSharedEffectActors = [RoomEffectActorKind.MetroidElectricity, RoomEffectActorKind.MetroidShell];

    private static readonly EnemyProjectileFrameId[] MochtroidSharedProjectiles = [EnemyProjectileFrameId.FusionSpeedboosterShinespark];
    private static readonly RoomEffectActorKind[] MochtroidSharedEffectActors = [];

    private static readonly EnemyProjectileFrameId[] NoobTubeSharedProjectiles = [EnemyProjectileFrameId.RedFireball];
    private static readonly RoomEffectActorKind[] NoobTubeSharedEffectActors = [];

    private static readonly EnemyProjectileFrameId[] PowampSharedProjectiles = [EnemyProjectileFrameId.PowampFire];
    private static readonly RoomEffectActorKind[] PowampSharedEffectActors = [];

    private static readonly EnemyProjectileFrameId[] ShaktoolSharedProjectiles = [EnemyProjectileFrameId.ShaktoolClampTrap];
    private static readonly RoomEffectActorKind[] ShaktoolSharedEffectActors = [];

    private static readonly EnemyProjectileFrameId[] ShuttersSharedProjectiles = [EnemyProjectileFrameId.RedShutterOpening];
    private static readonly RoomEffectActorKind[] ShuttersSharedEffectActors = [];

    private static readonly EnemyProjectileFrameId[] SkreeSharedProjectiles = [EnemyProjectileFrameId.SkreeBullet];
    private static readonly RoomEffectActorKind[] SkreeSharedEffectActors = [];

    /// <summary>
    /// Same contents as NinjaSpacePirateProjectiles and NinjaSpacePirateEffectActors, kept in
    /// separate arrays.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] NinjaSpacePirateSharedProjectiles = [EnemyProjectileFrameId.ShotNinjaPirate];
    private static readonly RoomEffectActorKind[] NinjaSpacePirateSharedEffectActors = [RoomEffectActorKind.RisingDustPuff];

    private static readonly EnemyProjectileFrameId[] WalkingSpacePirateSharedProjectiles = [EnemyProjectileFrameId.WalkingSpacePirateShot];
    private static readonly RoomEffectActorKind[] WalkingSpacePirateSharedEffectActors = [];

    private static readonly EnemyProjectileFrameId[] WallSpacePirateSharedProjectiles = [EnemyProjectileFrameId.PlasmaCharged];
    private static readonly RoomEffectActorKind[] WallSpacePirateSharedEffectActors = [];

    private static readonly EnemyProjectileFrameId[] WorkRobotSharedProjectiles = [EnemyProjectileFrameId.WorkRobotGrappleShot];
    private static readonly RoomEffectActorKind[] WorkRobotSharedEffectActors = [];

    private static readonly EnemyProjectileFrameId[] YappingMawSharedProjectiles = [EnemyProjectileFrameId.YappingMawsHuhLaser];
    private static readonly RoomEffectActorKind[] YappingMawSharedEffectActors = [RoomEffectActorKind.YappingMawBaseFacingDown, RoomEffectActorKind.YappingMawBaseFacingUp];

    /// <summary>
    /// Keyed under Yard; the Enemy in the array's name is not part of the key.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] YardEnemySharedProjectiles = [EnemyProjectileFrameId.RainbowBeam];
    private static readonly RoomEffectActorKind[] YardEnemySharedEffectActors = [];

    /// <summary>
    /// BySheet's MotherBrainTankGlass entry: the cloud and pulse ids from
    /// MotherBrainBodySharedProjectiles plus MotherBrainMouthLaser, three in all, with no effect
    /// actors.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] MotherBrainTankGlassSheetProjectiles = [EnemyProjectileFrameId.MotherBrainBodyCloud, EnemyProjectileFrameId.MotherBrainBodyPulse, EnemyProjectileFrameId.MotherBrainMouthLaser];
    private static readonly RoomEffectActorKind[] MotherBrainTankGlassSheetEffectActors = [];

    /// <summary>
    /// The Common arrays start here, one pair for each entry in Common. Each of the eleven Common
    /// projectile arrays holds exactly one id.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] CommonCeresFallingDebrisMainProjectiles = [EnemyProjectileFrameId.Leg];
    private static readonly RoomEffectActorKind[] CommonCeresFallingDebrisMainEffectActors = [];

    private static readonly EnemyProjectileFrameId[] CommonDownwardGateBehaviorProjectiles = [EnemyProjectileFrameId.CloseBlueGateEvent];
    private static readonly RoomEffectActorKind[] CommonDownwardGateBehaviorEffectActors = [];

    /// <summary>
    /// EnemyDeathsAndDrops pairs a yellow drop item id with BigExplosion.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] CommonEnemyDeathsAndDropsProjectiles = [EnemyProjectileFrameId.DropItemYellow];
    private static readonly RoomEffectActorKind[] CommonEnemyDeathsAndDropsEffectActors = [RoomEffectActorKind.BigExplosion];

    /// <summary>
    /// This pair and the next, the bomb and enemy-projectile dud shots, have the same contents: Leg
    /// plus DudShot. They are kept as separate arrays for their two CommonSpawner entries.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] CommonEnemyProjectileEngineCreateBombDudShotProjectiles = [EnemyProjectileFrameId.Leg];
    private static readonly RoomEffectActorKind[] CommonEnemyProjectileEngineCreateBombDudShotEffectActors = [RoomEffectActorKind.DudShot];

    private static readonly EnemyProjectileFrameId[] CommonEnemyProjectileEngineCreateEnemyProjectileDudShotProjectiles = [EnemyProjectileFrameId.Leg];
    private static readonly RoomEffectActorKind[] CommonEnemyProjectileEngineCreateEnemyProjectileDudShotEffectActors = [RoomEffectActorKind.DudShot];

    /// <summary>
    /// SmallExplosion comes before BigExplosion, and the effect actor array keeps that order.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] CommonEnemyProjectileEngineSpawnDustOrExplosionProjectiles = [EnemyProjectileFrameId.Leg];
    private static readonly RoomEffectActorKind[] CommonEnemyProjectileEngineSpawnDustOrExplosionEffectActors = [RoomEffectActorKind.SmallExplosion, RoomEffectActorKind.BigExplosion];

    /// <summary>
    /// EscapeExplosionsBehavior has the longest effect actor list in the class, five kinds.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] CommonEscapeExplosionsBehaviorProjectiles = [EnemyProjectileFrameId.Leg];
    private static readonly RoomEffectActorKind[] CommonEscapeExplosionsBehaviorEffectActors = [RoomEffectActorKind.SmallExplosion, RoomEffectActorKind.Smoke, RoomEffectActorKind.SmokePuff, RoomEffectActorKind.ShortBigDustCloud, RoomEffectActorKind.BigDustCloud];

    private static readonly EnemyProjectileFrameId[] CommonEyeDoorBehaviorProjectiles = [EnemyProjectileFrameId.RegularOpeningTransitionGreenDoor];
    private static readonly RoomEffectActorKind[] CommonEyeDoorBehaviorEffectActors = [];

    /// <summary>
    /// OldTourianEscapeShaftWallBehavior has a projectile id but no effect actors.
    /// </summary>
    private static readonly EnemyProjectileFrameId[] CommonOldTourianEscapeShaftWallBehaviorProjectiles = [EnemyProjectileFrameId.Leg];
    private static readonly RoomEffectActorKind[] CommonOldTourianEscapeShaftWallBehaviorEffectActors = [];

    private static readonly EnemyProjectileFrameId[] CommonRidleyProjectilesProjectiles = [EnemyProjectileFrameId.RidleyFireball];
    private static readonly RoomEffectActorKind[] CommonRidleyProjectilesEffectActors = [];

    private static readonly EnemyProjectileFrameId[] CommonSaveStationElectricityProjectiles = [EnemyProjectileFrameId.SaveStationElectricityEffect];
    private static readonly RoomEffectActorKind[] CommonSaveStationElectricityEffectActors = [];

    /// <summary>
    /// Per-enemy table of 22 entries. A collection initializer written as [key] = value calls the
    /// dictionary's indexer, so a repeated key would silently replace the earlier value instead of
    /// throwing as Add would. Typed as IReadOnlyDictionary, so callers see no Add or indexer
    /// setter. Indexing a key that is not listed, such as Draygon, throws KeyNotFoundException, so
    /// TryGetValue suits lookups of arbitrary enemies.
    /// </summary>
    internal static IReadOnlyDictionary<EnemyDefinitionId, SpawnedObjects> ByEnemy { get; } = new Dictionary<EnemyDefinitionId, SpawnedObjects>
    {
        [EnemyDefinitionId.Botwoon] = new(BotwoonProjectiles, BotwoonEffectActors),
        [EnemyDefinitionId.Crocomire] = new(CrocomireProjectiles, CrocomireEffectActors),
        [EnemyDefinitionId.FakeKraid] = new(FakeKraidProjectiles, FakeKraidEffectActors),
        [EnemyDefinitionId.Phantoon] = new(PhantoonProjectiles, PhantoonEffectActors),
        [EnemyDefinitionId.SporeSpawn] = new(SporeSpawnProjectiles, SporeSpawnEffectActors),
        [EnemyDefinitionId.Torizo] = new(TorizoProjectiles, TorizoEffectActors),
        [EnemyDefinitionId.Alcoon] = new(AlcoonProjectiles, AlcoonEffectActors),
        [EnemyDefinitionId.Cacatac] = new(CacatacProjectiles, CacatacEffectActors),
        [EnemyDefinitionId.Dragon] = new(DragonProjectiles, DragonEffectActors),
        [EnemyDefinitionId.FuneNamihe] = new(FuneNamiheProjectiles, FuneNamiheEffectActors),
        [EnemyDefinitionId.Kago] = new(KagoProjectiles, KagoEffectActors),
        [EnemyDefinitionId.KiHunter] = new(KiHunterProjectiles, KiHunterEffectActors),
        [EnemyDefinitionId.Magdollite] = new(MagdolliteProjectiles, MagdolliteEffectActors),
        [EnemyDefinitionId.Metaree] = new(MetareeProjectiles, MetareeEffectActors),
        [EnemyDefinitionId.Metroid] = new(MetroidProjectiles, MetroidEffectActors),
        [EnemyDefinitionId.NuclearWaffle] = new(NuclearWaffleProjectiles, NuclearWaffleEffectActors),
        [EnemyDefinitionId.Polyp] = new(PolypProjectiles, PolypEffectActors),
        [EnemyDefinitionId.Powamp] = new(PowampProjectiles, PowampEffectActors),
        [EnemyDefinitionId.Skree] = new(SkreeProjectiles, SkreeEffectActors),
        [EnemyDefinitionId.NinjaSpacePirate] = new(NinjaSpacePirateProjectiles, NinjaSpacePirateEffectActors),
        [EnemyDefinitionId.Spark] = new(SparkProjectiles, SparkEffectActors),
        [EnemyDefinitionId.YappingMaw] = new(YappingMawProjectiles, YappingMawEffectActors),
    };

    /// <summary>
    /// Second per-enemy table, with 42 entries. It shares 14 keys with ByEnemy. For 12 of them the
    /// element lists are the same. For Phantoon and Torizo, ByEnemy filters the enum while this
    /// table lists ids by name. Several keys differ from the names of the arrays they point to,
    /// among them Chozo, CorpseSidehopper, CorpseTorizo, Ridley, RidleyCeres and
    /// RidleyBabyMetroidEntity.
    /// </summary>
    internal static IReadOnlyDictionary<EnemyDefinitionId, SpawnedObjects> SharedByEnemy { get; } = new Dictionary<EnemyDefinitionId, SpawnedObjects>
    {
        [EnemyDefinitionId.Botwoon] = new(BotwoonSharedProjectiles, BotwoonSharedEffectActors),
        [EnemyDefinitionId.Crocomire] = new(CrocomireSharedProjectiles, CrocomireSharedEffectActors),
        [EnemyDefinitionId.Draygon] = new(DraygonSharedProjectiles, DraygonSharedEffectActors),
        [EnemyDefinitionId.FakeKraid] = new(FakeKraidSharedProjectiles, FakeKraidSharedEffectActors),
        [EnemyDefinitionId.Kraid] = new(KraidSharedProjectiles, KraidSharedEffectActors),
        [EnemyDefinitionId.RidleyBabyMetroidEntity] = new(BabyMetroidSharedProjectiles, BabyMetroidSharedEffectActors),
        [EnemyDefinitionId.RidleyCeres] = new(BabyMetroidCutsceneSharedProjectiles, BabyMetroidCutsceneSharedEffectActors),
        [EnemyDefinitionId.MotherBrainBody] = new(MotherBrainBodySharedProjectiles, MotherBrainBodySharedEffectActors),
        [EnemyDefinitionId.Rinka] = new(RinkaSharedProjectiles, RinkaSharedEffectActors),
        [EnemyDefinitionId.Zebetite] = new(ZebetiteSharedProjectiles, ZebetiteSharedEffectActors),
        [EnemyDefinitionId.Phantoon] = new(PhantoonSharedProjectiles, PhantoonSharedEffectActors),
        [EnemyDefinitionId.CeresRidleyEntity] = new(CeresRidleyEntitySharedProjectiles, CeresRidleyEntitySharedEffectActors),
        [EnemyDefinitionId.Ridley] = new(RidleyEntitySharedProjectiles, RidleyEntitySharedEffectActors),
        [EnemyDefinitionId.SporeSpawn] = new(SporeSpawnSharedProjectiles, SporeSpawnSharedEffectActors),
        [EnemyDefinitionId.Torizo] = new(TorizoSharedProjectiles, TorizoSharedEffectActors),
        [EnemyDefinitionId.Beetom] = new(BeetomSharedProjectiles, BeetomSharedEffectActors),
        [EnemyDefinitionId.Boulder] = new(BoulderSharedProjectiles, BoulderSharedEffectActors),
        [EnemyDefinitionId.Chozo] = new(ChozoStatueSharedProjectiles, ChozoStatueSharedEffectActors),
        [EnemyDefinitionId.CorpseSidehopper] = new(DeadSidehopperSharedProjectiles, DeadSidehopperSharedEffectActors),
        [EnemyDefinitionId.CorpseTorizo] = new(DeadTorizoSharedProjectiles, DeadTorizoSharedEffectActors),
        [EnemyDefinitionId.DeadTourian] = new(DeadTourianSharedProjectiles, DeadTourianSharedEffectActors),
        [EnemyDefinitionId.Dragon] = new(DragonSharedProjectiles, DragonSharedEffectActors),
        [EnemyDefinitionId.Evir] = new(EvirSharedProjectiles, EvirSharedEffectActors),
        [EnemyDefinitionId.Fireflea] = new(FirefleaSharedProjectiles, FirefleaSharedEffectActors),
        [EnemyDefinitionId.Gunship] = new(GunshipSharedProjectiles, GunshipSharedEffectActors),
        [EnemyDefinitionId.Kago] = new(KagoSharedProjectiles, KagoSharedEffectActors),
        [EnemyDefinitionId.Magdollite] = new(MagdolliteSharedProjectiles, MagdolliteSharedEffectActors),
        [EnemyDefinitionId.MamaTurtle] = new(MamaTurtleSharedProjectiles, MamaTurtleSharedEffectActors),
        [EnemyDefinitionId.Oum] = new(OumSharedProjectiles, OumSharedEffectActors),
        [EnemyDefinitionId.Metroid] = new(MetroidSharedProjectiles, MetroidSharedEffectActors),
        [EnemyDefinitionId.Mochtroid] = new(MochtroidSharedProjectiles, MochtroidSharedEffectActors),
        [EnemyDefinitionId.NoobTube] = new(NoobTubeSharedProjectiles, NoobTubeSharedEffectActors),
        [EnemyDefinitionId.Powamp] = new(PowampSharedProjectiles, PowampSharedEffectActors),
        [EnemyDefinitionId.Shaktool] = new(ShaktoolSharedProjectiles, ShaktoolSharedEffectActors),
        [EnemyDefinitionId.Shutters] = new(ShuttersSharedProjectiles, ShuttersSharedEffectActors),
        [EnemyDefinitionId.Skree] = new(SkreeSharedProjectiles, SkreeSharedEffectActors),
        [EnemyDefinitionId.NinjaSpacePirate] = new(NinjaSpacePirateSharedProjectiles, NinjaSpacePirateSharedEffectActors),
        [EnemyDefinitionId.WalkingSpacePirate] = new(WalkingSpacePirateSharedProjectiles, WalkingSpacePirateSharedEffectActors),
        [EnemyDefinitionId.WallSpacePirate] = new(WallSpacePirateSharedProjectiles, WallSpacePirateSharedEffectActors),
        [EnemyDefinitionId.WorkRobot] = new(WorkRobotSharedProjectiles, WorkRobotSharedEffectActors),
        [EnemyDefinitionId.YappingMaw] = new(YappingMawSharedProjectiles, YappingMawSharedEffectActors),
        [EnemyDefinitionId.Yard] = new(YardEnemySharedProjectiles, YardEnemySharedEffectActors),
    };

    /// <summary>
    /// Four entries keyed by SpawnedObjectOwner rather than by enemy: CeresElevatorDoor,
    /// CeresSteam, TourianEntranceStatue and MotherBrainTankGlass. Like the other tables, it is
    /// built by indexer assignment, so a duplicated key keeps only the last value.
    /// </summary>
    internal static IReadOnlyDictionary<SpawnedObjectOwner, SpawnedObjects> BySheet { get; } = new Dictionary<SpawnedObjectOwner, SpawnedObjects>
    {
        [SpawnedObjectOwner.CeresElevatorDoor] = new(CeresElevatorDoorSharedProjectiles, CeresElevatorDoorSharedEffectActors),
        [SpawnedObjectOwner.CeresSteam] = new(CeresSteamSharedProjectiles, CeresSteamSharedEffectActors),
        [SpawnedObjectOwner.TourianEntranceStatue] = new(TourianEntranceStatueSharedProjectiles, TourianEntranceStatueSharedEffectActors),
        [SpawnedObjectOwner.MotherBrainTankGlass] = new(MotherBrainTankGlassSheetProjectiles, MotherBrainTankGlassSheetEffectActors),
    };

    /// <summary>
    /// A list rather than a dictionary: each CommonSpawnedObjects pairs a CommonSpawner with its
    /// SpawnedObjects, and the eleven entries keep the order written here. A list allows two
    /// entries with the same CommonSpawner, and finding a spawner means scanning the entries.
    /// </summary>
    internal static IReadOnlyList<CommonSpawnedObjects> Common { get; } =
    [
        new(CommonSpawner.CeresFallingDebrisMain, new(CommonCeresFallingDebrisMainProjectiles, CommonCeresFallingDebrisMainEffectActors)),
        new(CommonSpawner.DownwardGateBehavior, new(CommonDownwardGateBehaviorProjectiles, CommonDownwardGateBehaviorEffectActors)),
        new(CommonSpawner.EnemyDeathsAndDrops, new(CommonEnemyDeathsAndDropsProjectiles, CommonEnemyDeathsAndDropsEffectActors)),
        new(CommonSpawner.EnemyProjectileEngineCreateBombDudShot, new(CommonEnemyProjectileEngineCreateBombDudShotProjectiles, CommonEnemyProjectileEngineCreateBombDudShotEffectActors)),
        new(CommonSpawner.EnemyProjectileEngineCreateEnemyProjectileDudShot, new(CommonEnemyProjectileEngineCreateEnemyProjectileDudShotProjectiles, CommonEnemyProjectileEngineCreateEnemyProjectileDudShotEffectActors)),
        new(CommonSpawner.EnemyProjectileEngineSpawnDustOrExplosion, new(CommonEnemyProjectileEngineSpawnDustOrExplosionProjectiles, CommonEnemyProjectileEngineSpawnDustOrExplosionEffectActors)),
        new(CommonSpawner.EscapeExplosionsBehavior, new(CommonEscapeExplosionsBehaviorProjectiles, CommonEscapeExplosionsBehaviorEffectActors)),
        new(CommonSpawner.EyeDoorBehavior, new(CommonEyeDoorBehaviorProjectiles, CommonEyeDoorBehaviorEffectActors)),
        new(CommonSpawner.OldTourianEscapeShaftWallBehavior, new(CommonOldTourianEscapeShaftWallBehaviorProjectiles, CommonOldTourianEscapeShaftWallBehaviorEffectActors)),
        new(CommonSpawner.RidleyProjectiles, new(CommonRidleyProjectilesProjectiles, CommonRidleyProjectilesEffectActors)),
        new(CommonSpawner.SaveStationElectricity, new(CommonSaveStationElectricityProjectiles, CommonSaveStationElectricityEffectActors)),
    ];

    internal static void __StateRegister(IStateGraphRegistry registry)
    {
        // Everything after this check runs only when Begin returns true for this class's type.
        // Otherwise the method returns having registered nothing.
        if (!registry.Begin(typeof(SpawnedObjectFrameDefinitions)))
        {
            return;
        }

        // The type name is a literal string, not taken from typeof(...).FullName, so renaming the
        // class or moving its namespace leaves the registered name unchanged.
        registry.Name(typeof(SpawnedObjectFrameDefinitions), new StateGraphName("SuperMetroid.AssetExtraction.Enemies.Artwork.SpawnedObjectFrameDefinitions", Array.Empty<Type>()));
        // Each enum is registered under a literal full name with the same false argument. The two
        // enums used by the frame-and-actor fields are each followed by their array type, matching
        // the EnemyProjectileFrameId[] and RoomEffectActorKind[] fields above.
        registry.Enum<EnemyProjectileFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId", Array.Empty<Type>()), false);
        registry.Array<EnemyProjectileFrameId>();
        registry.Enum<RoomEffectActorKind>(new StateGraphName("SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorKind", Array.Empty<Type>()), false);
        registry.Array<RoomEffectActorKind>();
        registry.Enum<EnemyDefinitionId>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyDefinitionId", Array.Empty<Type>()), false);
        // One Map<EnemyDefinitionId, SpawnedObjects> registration covers both ByEnemy and
        // SharedByEnemy, since the two share that type. The next call covers BySheet.
        registry.Map<EnemyDefinitionId, SpawnedObjects>();
        registry.Map<SpawnedObjectOwner, SpawnedObjects>();
        // Covers Common, a list whose elements are CommonSpawnedObjects.
        registry.Sequence<CommonSpawnedObjects>();
    }
}
