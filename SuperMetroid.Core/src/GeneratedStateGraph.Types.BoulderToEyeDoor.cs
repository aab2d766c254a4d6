/*
 * Hands one registry object to a fixed list of enemy-related types from the Boulder namespace
 * through the EyeDoor namespace, so each type can add its entries to that registry. Types7 is a
 * private static member of the GeneratedStateGraph partial class, so only code inside that class
 * can call it. It takes an IStateGraphRegistry and passes that same instance, unchanged, to every
 * type's static __StateRegister method, one call after another. It returns nothing; its only
 * effect is whatever those calls do to the shared registry.
 */
namespace SuperMetroid.Core
{
	public static partial class GeneratedStateGraph
	{
		/// <summary>
		/// Each call below is bound when the code is compiled, so every listed type must expose a
		/// static __StateRegister that accepts an IStateGraphRegistry. Renaming, moving or deleting
		/// one of these types, or changing that method's signature, breaks compilation here until
		/// the line is updated. The registry argument is not checked for null here; whatever value
		/// arrives is forwarded as it is. The calls run strictly in the listed order, each
		/// finishing before the next begins.
		/// </summary>
		private static void Types7(IStateGraphRegistry __registry)
		{
			// If any call throws, the rest of this method is skipped: registrations made by the
			// earlier lines stay in the registry, and none of the later lines run. The exception
			// then propagates to the caller.
			SuperMetroid.Core.Enemies.Boulder.BoulderEntity.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Boulder.BoulderMotionDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Boulder.BoulderSpawnSettings.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Boulder.BoulderStart.__StateRegister(__registry);
			// The list is sorted by fully qualified name, ignoring case, so whole namespaces
			// appear as blocks in alphabetical order. For example, "Boulder" comes before "Boyon"
			// because the third letters are 'u' and 'y', and 'u' sorts first.
			SuperMetroid.Core.Enemies.Boyon.BoyonAnimations.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Boyon.BoyonBehavior.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Boyon.BoyonBounceCurve.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Boyon.BoyonCue.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Boyon.BoyonCurvePlace.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Boyon.BoyonEnemyState.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Boyon.BoyonEntity.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Boyon.BoyonSpawnSettings.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Boyon.BoyonSpeedDefinitions.__StateRegister(__registry);
			// The Bull block follows Boyon because "bu" sorts after "bo". Inside the block,
			// BullReactions comes before BullSpawnSettings and BullSpeedIntervals because 'r'
			// sorts before 's'.
			SuperMetroid.Core.Enemies.Bull.BullAnimations.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Bull.BullBehavior.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Bull.BullEnemyState.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Bull.BullEntity.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Bull.BullMovementDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Bull.BullReactions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Bull.BullSpawnSettings.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Bull.BullSpeedIntervals.__StateRegister(__registry);
			// Within Cacatac, a shorter name that is a prefix of a longer one comes first.
			// CacatacProjectileAnimation therefore precedes CacatacProjectileAnimations, and the
			// same rule places CacatacProjectileDefinitions after both of them.
			SuperMetroid.Core.Enemies.Cacatac.CacatacAnimations.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Cacatac.CacatacAttackDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Cacatac.CacatacBehavior.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Cacatac.CacatacCue.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Cacatac.CacatacEnemyState.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Cacatac.CacatacEntity.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Cacatac.CacatacProjectileAnimation.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Cacatac.CacatacProjectileAnimations.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Cacatac.CacatacProjectileDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Cacatac.CacatacSpawnSettings.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Cacatac.CacatacSpikes.__StateRegister(__registry);
			// The Choot block shows that the sort ignores case. ChootFallingPathDefinition
			// precedes ChootFallLoop because, compared without case, "falli" sorts before "falll".
			// A case-sensitive ordinal comparison would reverse them, since uppercase 'L' has a
			// lower code than lowercase 'i'.
			SuperMetroid.Core.Enemies.Choot.ChootAnimations.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Choot.ChootBehavior.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Choot.ChootCue.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Choot.ChootEnemyState.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Choot.ChootEntity.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Choot.ChootFallingPathDefinition.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Choot.ChootFallingPathDefinitions.__StateRegister(__registry);
			// ChootFalls precedes ChootFallSample because "fallsample" begins with "falls" and,
			// being longer, sorts after it.
			SuperMetroid.Core.Enemies.Choot.ChootFallLoop.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Choot.ChootFalls.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Choot.ChootFallSample.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Choot.ChootMotionDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Choot.ChootPatternDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Choot.ChootSpawnSettings.__StateRegister(__registry);
			// Chozo has a nested Artwork namespace, and the sort runs on the full name.
			// "Chozo.Artwork.ChozoAndTubeShades" therefore comes before "Chozo.ChozoCarry",
			// because "artwork" sorts before "chozocarry" at the first letter.
			SuperMetroid.Core.Enemies.Chozo.Artwork.ChozoAndTubeShades.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoCarry.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoCarryPoseDefinition.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoCarryPoseDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoCarryStep.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoCarryStepDefinition.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoSlopeAccessObject.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoSlopeAccessRun.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoStatueAnimations.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoStatueBehavior.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoStatueCue.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoStatueDraws.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoStatueEntity.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoStatueFxData.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoStatueHand.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoStatueHandAsked.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoStatueHandObject.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoStatueHandTrigger.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoStatueLeg.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoStatueObjectAsked.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoStatueObjectDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoStatueObjectDrawDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoStatueObjects.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoStatueObjectSpawn.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoStatuePhase.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoStatueRoomDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoStatueRoomObject.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinition.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoStatueSpawnSettings.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoStatueState.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoTourianDustAnimation.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Chozo.ChozoTourianDustAnimations.__StateRegister(__registry);
			// LowerNorfairChozoHandObject is last in the Chozo block because its name starts with
			// 'L'. Every other name in that namespace starts with "Chozo", or with "Artwork" in
			// the nested namespace, and both sort before 'L'.
			SuperMetroid.Core.Enemies.Chozo.LowerNorfairChozoHandObject.__StateRegister(__registry);
			// The Corpses block repeats the Chozo pattern. Its nested Artwork type opens the
			// block, and the types directly in the Corpses namespace follow in case-insensitive
			// name order.
			SuperMetroid.Core.Enemies.Corpses.Artwork.TourianCorpseShades.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.CorpseCadenceDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.CorpseDustDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.CorpseEntity.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.CorpseReactions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.CorpseRotDrawing.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.CorpseRotRows.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.CorpseRotSchedule.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.CorpseRotScheduleDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.CorpseRotWait.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.CorpseRowDust.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.CorpseRowFall.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.CorpseSpawnSettings.__StateRegister(__registry);
			// DeadSidehopperBehavior comes directly before DeadSidehopperBehaviorDependencies
			// because it is a prefix of that name, and the shorter name sorts first.
			SuperMetroid.Core.Enemies.Corpses.DeadSidehopperBehavior.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.DeadSidehopperBehaviorDependencies.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.DeadSidehopperCorpseDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.DeadSidehopperEnemyState.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.DeadSidehopperEntity.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.DeadSidehopperLaunchDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.DeadSidehopperSpawnSettings.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.DeadSidehopperVictimDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.DeadTorizoAnimations.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.DeadTorizoBehavior.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.DeadTorizoCorpseDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.DeadTorizoEnemyState.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.DeadTorizoEntity.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.DeadTorizoTouchDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.DeadTourianAnimations.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.DeadTourianBehavior.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.DeadTourianCorpseDefinition.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.DeadTourianCorpseDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.DeadTourianCorpseEnemyState.__StateRegister(__registry);
			// DeadTourianCorpseSpeciesDefinitions comes after DeadTourianCorpseEnemyState and
			// before DeadTourianCue. Compared without case, "corpses" sorts after "corpsee", and
			// "corpse" sorts before "cue" because 'o' comes before 'u'.
			SuperMetroid.Core.Enemies.Corpses.DeadTourianCorpseSpeciesDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.DeadTourianCue.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.DeadTourianEntity.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.DeathExplosionScatterDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.RottingCorpseRows.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.SidehopperCorpseLayout.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.SidehopperDrainStage.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Corpses.SidehopperVictim.__StateRegister(__registry);
			// CrawlerAnimationDefinition and CrawlerAnimationDefinitions again place the singular
			// name first, because it is a prefix of the plural.
			SuperMetroid.Core.Enemies.Crawlers.CrawlerAnimationDefinition.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Crawlers.CrawlerAnimationDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Crawlers.CrawlerAnimations.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Crawlers.CrawlerEnemyState.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Crawlers.CrawlerEntity.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Crawlers.CrawlerMotionDefinitions.__StateRegister(__registry);
			// CrawlersBehavior sits between CrawlerMotionDefinitions and CrawlerSlopes. Compared
			// without case, "crawlersb" sorts after "crawlerm" and before "crawlersl", because 'b'
			// comes before 'l'.
			SuperMetroid.Core.Enemies.Crawlers.CrawlersBehavior.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Crawlers.CrawlerSlopes.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Crawlers.CrawlerSpawnSettings.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Crawlers.CrawlerStartSettings.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Crawlers.CrawlerSurfaceAnimations.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Crawlers.MultiviolaAnimations.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Crawlers.MultiviolaBehavior.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Crawlers.MultiviolaEnemyState.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Crawlers.MultiviolaEntity.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Crawlers.MultiviolaSpawnSettings.__StateRegister(__registry);
			// OrangeZoomer, SurfaceCrawler and Viola types close the Crawlers namespace because
			// their first letters sort after both "Crawler" and "Multiviola".
			SuperMetroid.Core.Enemies.Crawlers.OrangeZoomerEntity.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Crawlers.OrangeZoomerSpawnSettings.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Crawlers.SurfaceCrawlerEntity.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Crawlers.ViolaSpawnSettings.__StateRegister(__registry);
			// Deaths comes before Dragon and Drawing. The first two differ at their second letter
			// ('e' before 'r'), and "dragon" sorts before "drawing" at the fourth letter ('g'
			// before 'w').
			SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimation.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropAnimations.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropCue.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Deaths.EnemyDeathSpriteSpread.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Dragon.DragonAnimations.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Dragon.DragonBehavior.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Dragon.DragonCue.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Dragon.DragonEnemyState.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Dragon.DragonEntity.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Dragon.DragonFireballAnimation.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Dragon.DragonFireballAnimations.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Dragon.DragonFireballDefinitions.__StateRegister(__registry);
			// DragonPartEntity, DragonPartListingDefinitions and DragonPartState follow the shared
			// prefix "DragonPart" and are ordered by the letters after it: 'e', 'l', 's'.
			SuperMetroid.Core.Enemies.Dragon.DragonPartEntity.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Dragon.DragonPartListingDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Dragon.DragonPartState.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Dragon.DragonPhases.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Dragon.DragonReactions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Dragon.DragonSpawnSettings.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Dragon.DragonTimingDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Dragon.DragonWingEntity.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Dragon.DragonWingState.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Drawing.CommonEnemyEmptyFrameDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Drawing.CommonEnemyEmptyFrames.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Drawing.EnemyDrawPhaseDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Drawing.EnemyShades.__StateRegister(__registry);
			// EffectActors comes before Elevator because 'f' sorts before 'l'. Within
			// EffectActors, RoomEffectActor comes first as a prefix of every other name in that
			// namespace.
			SuperMetroid.Core.Enemies.EffectActors.RoomEffectActor.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorAnimations.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorPicture.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.EffectActors.RoomEffectActors.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorSegment.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorTranslucencyDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Elevator.ElevatorActorDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Elevator.ElevatorAnimations.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Elevator.ElevatorBehavior.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Elevator.ElevatorDoorDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Elevator.ElevatorEnemyState.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Elevator.ElevatorEntity.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Elevator.ElevatorEvent.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Elevator.ElevatorJourneyState.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Elevator.ElevatorSpawnSettings.__StateRegister(__registry);
			// Evir follows Elevator because 'v' sorts after 'l', and EyeDoor follows Evir because
			// 'y' sorts after 'v'.
			SuperMetroid.Core.Enemies.Evir.EvirAnimations.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Evir.EvirArmsEntity.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Evir.EvirArmsState.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Evir.EvirBehavior.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Evir.EvirBodyEntity.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Evir.EvirBodyState.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Evir.EvirCue.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Evir.EvirMotionDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Evir.EvirPartListingDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Evir.EvirPartState.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Evir.EvirReactions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Evir.EvirSpawnSettings.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Evir.EvirSpitEntity.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.Evir.EvirSpitState.__StateRegister(__registry);
			// The EyeDoor block ends the list and the method. The registry has no further step
			// after the last call: once EyeDoorShotState returns, control goes straight back to
			// the caller of Types7.
			SuperMetroid.Core.Enemies.EyeDoor.EyeDoorBehavior.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.EyeDoor.EyeDoorEffectCollision.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.EyeDoor.EyeDoorEffectDefinitions.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.EyeDoor.EyeDoorProjectileAnimation.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.EyeDoor.EyeDoorProjectileAnimations.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.EyeDoor.EyeDoorProjectileCue.__StateRegister(__registry);
			SuperMetroid.Core.Enemies.EyeDoor.EyeDoorShotState.__StateRegister(__registry);
		}
	}
}
