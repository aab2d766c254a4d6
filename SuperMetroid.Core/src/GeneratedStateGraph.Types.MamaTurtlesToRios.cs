/*
 * Passes one shared state-graph registry to the static __StateRegister hook of each enemy and
 * enemy-projectile type listed here, from the MamaTurtles namespace through Rios. Types9 makes
 * these calls one after another in a fixed order and gives every hook the same registry instance
 * it received. It keeps no state of its own.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Calls each listed type's __StateRegister once, in source order, with the registry passed in,
    /// and returns nothing. The registry is forwarded unchanged and never checked here, so a null
    /// argument reaches the first hook as is. The calls are plain sequential statements, so an
    /// exception from any hook ends the method at that point and the hooks listed after it are not
    /// called for this registry. Because the method is private, only code inside
    /// GeneratedStateGraph can invoke it.
    /// </summary>
    private static void Types9(IStateGraphRegistry __registry)
    {
        // Every type is named with its full namespace, so no using directives are needed. If a
        // listed type is renamed or moved, or loses its __StateRegister, the matching line becomes
        // a compile error rather than being silently skipped.
        SuperMetroid.Core.Enemies.MamaTurtles.TurtleReactions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MaridiaSnails.OumAnimationChoices.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MaridiaSnails.OumAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MaridiaSnails.OumBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MaridiaSnails.OumCollisionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MaridiaSnails.OumCue.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MaridiaSnails.OumEnemyState.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MaridiaSnails.OumEntity.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MaridiaSnails.OumMotionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MaridiaSnails.OumReactions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Metaree.MetareeBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Metaree.MetareeEnemyState.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Metaree.MetareeEntity.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Metaree.MetareeMotionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Metaree.MetareeReactions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Metroids.MetroidAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Metroids.MetroidBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Metroids.MetroidBehaviorDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Metroids.MetroidCadenceDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Metroids.MetroidCue.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Metroids.MetroidEnemyState.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Metroids.MetroidEntity.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Metroids.MetroidReactions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Metroids.MetroidSpawnSettings.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Metroids.MochtroidAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Metroids.MochtroidBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Metroids.MochtroidBehaviorDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Metroids.MochtroidEnemyState.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Metroids.MochtroidEntity.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Metroids.MochtroidReactions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamCast.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamColour.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamCone.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamStage.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamState.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamStep.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBodySpawnSettings.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeEnemyState.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeEntity.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeGeometry.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeGeometryDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeMountDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeMountEntity.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeMountSpawnSettings.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeMountState.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeSpawnSettings.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeWatchDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.NoobTube.NoobTubeBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.NoobTube.NoobTubeCadenceDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.NoobTube.NoobTubeCrackEntity.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.NoobTube.NoobTubeDebrisMotionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.NoobTube.NoobTubeDebrisState.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.NoobTube.NoobTubeProjectileAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.NoobTube.NoobTubeProjectileAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.NoobTube.NoobTubeProjectileCue.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.NoobTube.NoobTubeProjectileFrame.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.NoobTube.NoobTubeShardMirroring.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleAngleClamp.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEnemyState.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEntity.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleOrientation.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleProjectileAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleProjectileAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSpawnSettings.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSweepAngle.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSweepDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSweeps.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.OldTourianWall.OldTourianEscapeShaftWallBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.OldTourianWall.OldTourianEscapeShaftWallExplosionAnimationDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.OldTourianWall.OldTourianWallExplosionAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.OldTourianWall.OldTourianWallExplosionBeat.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Owtch.OwtchAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Owtch.OwtchBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Owtch.OwtchCue.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Owtch.OwtchEnemyState.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Owtch.OwtchEntity.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Owtch.OwtchMovementDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Owtch.OwtchReactions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Owtch.OwtchSpawnSettings.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.PipeBugs.BrinstarPipeBugEntity.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.PipeBugs.BrinstarPipeBugSpawnSettings.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.PipeBugs.BrinstarPipeBugState.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugEntity.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFollowerEntity.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFollowerSpawnSettings.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFormation.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderEntity.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugLeaderSpawnSettings.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugMember.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugRole.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugSpawnSettings.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugStagger.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugState.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.PipeBugs.PipeBugAnimationChoices.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.PipeBugs.PipeBugAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.PipeBugs.PipeBugDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.PipeBugs.PipeBugsBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.PipeBugs.YellowPipeBugEntity.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.PipeBugs.YellowPipeBugSpawnSettings.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.PipeBugs.YellowPipeBugState.__StateRegister(__registry);
        // Within each namespace the types appear in case-insensitive alphabetical order. For
        // example, PlatformsBehavior, PlatformsEntity, PlatformSpawnSettings and
        // PlatformsReactions sort by "platformsb", "platformse", "platformsp" and "platformsr".
        // That is why PlatformSpawnSettings sits between two Platforms-prefixed names.
        SuperMetroid.Core.Enemies.Platforms.PlatformAnimationChoices.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Platforms.PlatformAnimationDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Platforms.PlatformAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Platforms.PlatformCue.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Platforms.PlatformEnemyState.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Platforms.PlatformKindDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Platforms.PlatformMotionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Platforms.PlatformPose.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Platforms.PlatformsBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Platforms.PlatformsEntity.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Platforms.PlatformSpawnSettings.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Platforms.PlatformsReactions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Polyp.PolypAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Polyp.PolypBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Polyp.PolypEnemyState.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Polyp.PolypEntity.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Polyp.PolypLaunchDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Polyp.PolypLaunches.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Polyp.PolypRockAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Polyp.PolypRockAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Polyp.PolypRockState.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Powamp.PowampAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Powamp.PowampBalloon.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Powamp.PowampBalloonEntity.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Powamp.PowampBalloonInflation.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Powamp.PowampBalloonSpawnSettings.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Powamp.PowampBalloonStart.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Powamp.PowampBalloonState.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Powamp.PowampBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Powamp.PowampBodyEntity.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Powamp.PowampBodySpawnSettings.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Powamp.PowampBodyState.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Powamp.PowampMotion.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Powamp.PowampMotionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Powamp.PowampPartListingDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Powamp.PowampReactions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Powamp.PowampSpawnSettings.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Powamp.PowampSpikeAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Powamp.PowampSpikeAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Powamp.PowampSpikeState.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Powamp.PowampWiggle.__StateRegister(__registry);
        // The Projectiles.Artwork types are listed ahead of the rest of the Projectiles namespace.
        // The only effect of a line's position is the order in which its hook runs against the
        // registry.
        SuperMetroid.Core.Enemies.Projectiles.Artwork.EnemyProjectileFrames.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.Artwork.EnemyProjectileRoomPictureDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.AngledFlightState.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.DownwardGateBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.DownwardGateProjectileAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.DownwardGateProjectileAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.DownwardGateProjectileCue.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.DownwardGateState.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.DustExplosionPlacement.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.DustExplosionProjectileAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.DustExplosionProjectileAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.DustExplosionProjectileBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileBlockCollision.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileBlockReaction.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileBlockScan.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCue.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCueContext.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCueRunners.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileDefinitionCatalog.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileDeleteAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileEngine.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameNameDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameSheetKeys.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameStep.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileKinds.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileMotion.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileMotionContext.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileOffScreenDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileOwnedMotion.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileRandomBranchDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileScannedMove.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileScatter.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileScatterDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileShownPicture.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileState.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileTerrainCollision.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileVacancy.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.FlareBurst.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.KraidRockAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.KraidRockAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.SingleMotionProjectileBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Projectiles.SmokePuffPlacements.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Puyo.PuyoAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Puyo.PuyoBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Puyo.PuyoEnemyState.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Puyo.PuyoEntity.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Puyo.PuyoHopDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Puyo.PuyoHopDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Enemies.Puyo.PuyoSpawnSettings.__StateRegister(__registry);
        // The list ends with a single Rios type. Once this call returns without throwing, every
        // hook above has been called with the registry.
        SuperMetroid.Core.Enemies.Rios.GerutaAnimations.__StateRegister(__registry);
    }
}
