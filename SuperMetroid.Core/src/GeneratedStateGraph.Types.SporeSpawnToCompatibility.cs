/*
 * Registers a fixed batch of boss and compatibility types with one state graph registry. It does
 * this by calling each type's static __StateRegister hook in turn and passing the same registry to
 * every call. That registry is the only state the calls share, and the method keeps none of its
 * own. The using directive brings IStateGraphRegistry into scope, while every registered type is
 * written with its full namespace path. The list is grouped by namespace: Spore Spawn, then
 * Torizo, then types directly under Bosses, then Compatibility.
 */
using SuperMetroid.Core.Runtime;

namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Private, so only members of GeneratedStateGraph, across its partial declarations, can call
    /// it. The registry is passed on unchanged and is not checked for null here, so a null argument
    /// reaches each hook, and the result then rests on those hooks. Calls run top to bottom with no
    /// error handling. If one hook throws, the exception leaves this method and the hooks below it
    /// are not called.
    /// </summary>
    private static void Types5(IStateGraphRegistry __registry)
    {
        // Spore Spawn group, five types long. Within a namespace the types are listed
        // alphabetically, as with SporeSpawnSporeState ahead of SporeSpawnStalkBehavior ("Spo"
        // sorts before "Sta").
        SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSporeState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnStalkBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnStalkLink.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnStalkLinkDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSwayRadius.__StateRegister(__registry);
        // The single Artwork sub-namespace type leads the Torizo group, ahead of the Torizo
        // namespace's own types. Sub-namespace types come before their parent's own types in each
        // group here. The remaining Torizo types run alphabetically, ignoring letter case. For
        // example, TorizoAnimations precedes TorizoAnimationSteps: the two names match up to
        // "TorizoAnimation", and the shorter one comes first.
        SuperMetroid.Core.Bosses.Torizo.Artwork.TorizoShades.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.BombTorizoAttackDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.BombTorizoAttacks.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.BombTorizoEntity.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.BombTorizoHandCrumbleDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.BombTorizoHandCrumbleStep.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.BombTorizoHandDraws.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.BombTorizoHandObject.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.BombTorizoHandObjectDrawDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.BombTorizoHandObjects.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.BombTorizoStatueFragmentDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.BombTorizoStatueFragmentDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.BombTorizoStatueFragmentState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.BombTorizoStatueProjectileRequest.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.BombTorizoVariant.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.GoldenTorizoAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.GoldenTorizoCodeDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.GoldenTorizoEggState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.GoldenTorizoEntity.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.GoldenTorizoHealthBand.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.GoldenTorizoHealthBandDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.GoldenTorizoVariant.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoAnimationSteps.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoArmPoses.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoArtworkLookKeys.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoArtworkLooks.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoAttacks.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoBehavior.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoBehaviorDependencies.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoBellyGlowRequest.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoBody.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoBranches.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoCadenceDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoChoices.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoChozoOrbDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoChozoOrbState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoCollision.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoCollisionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoColours.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoCombat.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoCue.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoCueInputs.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoDeathDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoDecisionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoDropArena.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoEncounterAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoEnemyState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoEntity.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoFacedAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoFacing.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoHitboxList.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoInitializationDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoInitializationDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoLaunch.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoLook.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoLookKindKeys.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoMotionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoMovement.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoOwnedProjectileState.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoPosture.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoPostureDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoProjectileAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoProjectileAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoProjectileCue.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoProjectilePlacementDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoProjectileSide.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoRandomDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoRandomizedProjectileDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoRandomizedProjectileDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoReactions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoSecretCode.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoShadeDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoSide.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoStance.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoStride.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoStrideDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoStridePaces.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoVariant.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoWalker.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.Torizo.TorizoWalkerDefinitions.__StateRegister(__registry);
        // Types declared directly in Bosses come after the SporeSpawn and Torizo sub-namespaces,
        // matching the sub-namespace-first grouping above. A plain sort by full name would instead
        // place BossCountdown ahead of every Torizo entry.
        SuperMetroid.Core.Bosses.BossCountdown.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.BossHealthDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.BossPresentation.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.BossRoomMutationObjects.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.HeldBossCountdown.__StateRegister(__registry);
        SuperMetroid.Core.Bosses.RoomBossEncounters.__StateRegister(__registry);
        // The Compatibility group runs from here to the end of the method in alphabetical order by
        // type name, ignoring letter case. FollowingExplosionLeftVelocity sits ahead of
        // FollowUpAfterStruckPart because "i" precedes "u" once case is ignored. A case-sensitive
        // ordinal order would swap the two, since "U" sorts before "i".
        SuperMetroid.Core.Compatibility.AbsentLiquidSurfaceDepth.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.AbsentWaterSurfaceLine.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.AimAngleSlope.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.AutoJumpInput.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.BabyMetroidArrivalFractions.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.BabyMetroidVictim.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.BeamFiredOverLastShot.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.BeamShotCooldowns.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.BlockScanCycle.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.BoostRestartAfterEcho.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.BoostRunCountdown.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.BossAndIntroOverreadServices.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.BossRandomRolls.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.BotwoonRandomRolls.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.BotwoonSegmentFallDelay.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.BotwoonTrailRing.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.BreathBubbleAndLavaSprayWaits.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.BullBackwardStep.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.BullOffTargetTurn.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.CameraFractionsKeptAcrossGames.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.CameraPastRoomEdge.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.CeresRidleyFireballTarget.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.ChargingSoundResumption.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.ClearedShotPlaceType.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.CollectibleBlockPairs.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.ComboRingCollapse.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.ContinuedBlocks.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.CountdownStep.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.CountsRunBelowZero.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.CrashOrbitTravelCarryover.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.CrocomireAwaitedStepBack.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.CrocomireLastShotGradient.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.CrocomireRandomRolls.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.CrocomireSpeedGain.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.CrumblePlugLeftBlock.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.CrystalFlashReadsAsStoredShine.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.DachoraGlowCycle.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.DisplayFrameWaitContinuation.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.DistanceAcrossRoomEdge.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.DoorDestinationSetupWait.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.DoorTransitionFrameCounting.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.DrainHoldsBombCount.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.DrainingBabyMetroidFallShift.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.DraygonRegrabSpiralLift.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.EffectActorPlaces.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.ElevatorStandAtDoor.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.ElevatubeInheritedFraction.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.EnemyMovePastRoom.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.EnemyProjectileHandOver.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.EnemyProjectilePlaceLeftovers.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.EnemyProjectilePlaces.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.EnemyRandomRolls.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.EnergyAmount.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.EscapeQuakeCarriedAcrossRooms.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.EvirBorrowedFirstHalfCycle.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.FadeLevelColour.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.FallingSparkFloorProbe.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.FallingSparkUnauthoredLaunch.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.FirstPlaceExplosionLeavesNoPickup.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.FirstPlaceFallAcceleration.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.FirstPlaceHolding.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.FollowingExplosionLeftVelocity.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.FollowUpAfterStruckPart.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.FractionalEnergyDrain.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.FrameClock.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.GradualColourChange.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.GrappleExtensionStepCarryover.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.GunshipPadBorrowedHeight.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.InsideBlockTopSample.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.InstantDoorMusicLoad.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.InstantRoomLoad.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.KraidEyeGlow.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.KraidMouthHitReach.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.KraidMouthTrailsHead.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.KraidNailPastLedges.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.KraidPassBounds.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.KraidRandomRolls.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.KraidShotPassReach.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.LeftBeamStartFromLastShot.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.LeftEdgeBombMissesFrameHitboxes.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.LiquidMotion.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.LiquidWaveAndStatueDescentOrder.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.MagdolliteApexGrowth.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.MamaTurtleWallReversal.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.MessageBoxFrameAudio.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.MessageBoxPauses.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.MetareeDiveSpeed.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.MetroidClosingDistance.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.MetroidRecoilOrigin.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.MotherBrainBrainCadence.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.MotherBrainBurstCycle.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.MotherBrainRandomRolls.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.MotherBrainWalkCredit.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.MultiviolaLeftOrUpSpeed.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.MultiviolaQuarterBounce.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.NinjaPirateDiveFallStep.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.OffRoomPlaces.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.PartwiseReversal.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.PeriodicDamageEnergyFraction.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.PhantoonDoorBlockHeldSolid.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.PhantoonSolidifyingCentre.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.PipeBugEmergenceRise.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.PirateFlinchFromHighestShot.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.PoseTransitionCancellation.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.PowerBombGrowthHold.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.PowerBombRadiusAfterKill.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.PowerOnEarthquakeSoundDelay.__StateRegister(__registry);
        SuperMetroid.Core.Compatibility.PrePhantoonRoomHeldProjectilePlace.__StateRegister(__registry);
    }
}
