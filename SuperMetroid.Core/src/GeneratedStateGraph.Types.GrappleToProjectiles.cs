/*
 * Registers two hundred Samus types with one registry by calling each type's static
 * __StateRegister method in turn and passing it the same IStateGraphRegistry instance. All of the
 * work sits in one private static method, Types19, on the static partial class
 * GeneratedStateGraph, so only code inside that class can call it. No call's return value is read,
 * and nothing is kept between calls, so the registry argument is the only thing the calls share.
 * The calls run in a fixed order, grouped by namespace (Grapple, Hud, Movement, Poses, then
 * Projectiles) and, within each namespace, by type name.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Takes the registry that every line below uses and forwards it unchanged to each call. The
    /// method does no null check, validation or filtering of its own, so a null or unusual registry
    /// meets each __StateRegister exactly as the caller passed it. The body has no branches or
    /// loops. Each line runs once per call of Types19, in the order written. An exception from any
    /// one call skips every line after it, so the types below that line are not reached on that
    /// run.
    /// </summary>
    private static void Types19(IStateGraphRegistry __registry)
    {
        // The six Grapple types come first, ordered by type name. Every call is written with the
        // global:: prefix, so the name always resolves from the root namespace. A type with the
        // same name declared in SuperMetroid.Core, or in a namespace nested under it, cannot
        // capture the reference. As a result, each line means the same thing whatever usings or
        // namespace surround it.
        global::SuperMetroid.Core.Samus.Grapple.SamusGrappleDropDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Grapple.SamusGrappleHudInput.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Grapple.SamusGrappleMovement.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Grapple.SamusGrappleSpikeDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Grapple.SamusGrappleState.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Grapple.SamusGrappleSwing.__StateRegister(__registry);
        // The four Hud types follow the Grapple block. HudSelectionOutcome sorts ahead of the
        // Samus-prefixed names because the order compares whole type names, not a shared prefix.
        // Placing a new line by the same rule keeps the list easy to scan and to compare against
        // the types that exist in each namespace.
        global::SuperMetroid.Core.Samus.Hud.HudSelectionOutcome.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Hud.SamusHudInput.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Hud.SamusHudObservations.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Hud.SamusHudSelection.__StateRegister(__registry);
        // The Movement namespace gives the largest block: seventy-two calls, running from here to
        // VerticalTerrainProbe. Result types such as AerialBaseSpeedResult sit beside definition
        // tables, state types and terrain types. Every one is registered by an identical call, so
        // a type's kind does not change how its line is written or where it goes in the order.
        global::SuperMetroid.Core.Samus.Movement.AerialBaseSpeedResult.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.AerialMovementResult.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.BombJumpMovementResult.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.GroundedMovementResult.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.HorizontalBlockMove.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.HorizontalCameraContext.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.KnockbackLaunch.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.KnockbackMovementResult.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.KnockbackPoseCollision.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.MetBlock.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.PlainTerrain.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.ReactingBlock.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.RoomTerrain.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusAerialMovement.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusAutoJumpDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusBallBounce.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusBlockCollision.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusBoostStageTiming.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusBreathBubbleDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusCameraDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusCameraPlacedCheckpoint.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusCollisionContact.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusExtraDisplacement.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusGroundedMovement.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusHorizontalDisplacement.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusHorizontalSpeedDefinitions.__StateRegister(__registry);
        // SamusHorizontalSpeeds comes before SamusHorizontalSpeedState, which shows that the order
        // ignores letter case. A plain ordinal comparison ranks the capital S of State ahead of
        // the lowercase s, and would put SpeedState first. Compared without case, speeds is a
        // prefix of speedstate, so it sorts ahead. The same rule puts SamusRunningCadences before
        // SamusRunningCadenceTiming further down.
        global::SuperMetroid.Core.Samus.Movement.SamusHorizontalSpeeds.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusHorizontalSpeedState.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusInsideBlockReactions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusInsideBlockSamplePoints.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusKinematicsState.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusKnockback.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusKnockbackMovement.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusLandingParticlePair.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusLiquidDamageDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusLiquidParticleDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusLiquidPhysicsState.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusLiquidSurface.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusMovement.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusMovementDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusPoseMovement.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusPostureDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusPostureMovement.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusRunningCadenceDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusRunningCadences.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusRunningCadenceTiming.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusScrollCap.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusScrollCheckpoint.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusScrolledCheckpoint.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusSlopePhysics.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusSolidEnemyCollision.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusSpeedBoostCounter.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusSpeedEcho.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusTerrain.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusTerrainMoves.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusVerticalMotion.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusVerticalMotionDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusVerticalVelocity.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusWallContactAnimationDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SamusWallJumpDustDefinitions.__StateRegister(__registry);
        // The names that do not start with Samus resume here. Sa sorts before Sc, Sh, Sl, Sp and
        // Sq, so ScrollBoundaryCamera, ShootableTable, SlopeClip, SpecialAirContact, the
        // SpeedBoost pair and the SquareSlope types all follow the whole Samus-prefixed run. They
        // are not mixed in beside related Samus names such as SamusScrollCap.
        global::SuperMetroid.Core.Samus.Movement.ScrollBoundaryCamera.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.ShootableTable.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SlopeClip.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SpecialAirContact.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SpeedBoostCadence.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SpeedBoostCountdown.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SquareSlopeBlock.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SquareSlopeQuadrant.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.SquareSlopes.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.VerticalBlockMove.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.VerticalCameraContext.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Movement.VerticalTerrainProbe.__StateRegister(__registry);
        // Sixty-seven Poses types follow, from SamusAerialPoseTransitions to SamusTurningAimKeys.
        // Related singular and plural names each get their own line. For example,
        // SamusAnimationDelay, SamusAnimationDelayDefinitions, SamusAnimationDelayFrame and
        // SamusAnimationDelays are four separate calls, so deleting one of them leaves the others'
        // registration in place.
        global::SuperMetroid.Core.Samus.Poses.SamusAerialPoseTransitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAimedPoseChoiceDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationCue.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationDelay.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationDelayDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationDelayFrame.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationDelays.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationFrame.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationFrames.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationHold.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationInstallDrainedFall.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationItemAirborneTransition.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationItemTransition.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationLoopUnlessLowEnergy.__StateRegister(__registry);
        // SamusAnimationNameKeys, SamusAnimationPlaceNameKeys and SamusAnimationSegmentNameKeys do
        // not sit together. Each falls where its full name sorts, between Place, Segment and their
        // neighbouring types, so a search for one key type will not find the others beside it.
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationNameKeys.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationPlace.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationPlaceNameKeys.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationPlaces.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationRepeat.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationRestart.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationSegment.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationSegmentNameKeys.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationStep.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationTransition.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationTurnTransition.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationVerticalSpeedTransition.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusAnimationWallJumpSelect.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusCollisionPoseDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusCollisionPoses.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusEquippedSpinPoses.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusFlareAim.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusGroundedPoseTransitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusLandingChoice.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusMomentumResponses.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusMovementTypeDefinition.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusMovementTypeDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusNoInputPose.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusNoTransitionSetup.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusNoTransitionSetups.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseAim.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseAnimation.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseAnimationStep.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseCollisionDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseDefinition.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseFamilyDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseHistoryState.__StateRegister(__registry);
        // A JSON converter type is registered here exactly like the state and definition types
        // around it. Its line passes the same registry and differs from its neighbours only by
        // name. Inclusion in this list therefore depends on the type having a __StateRegister
        // method, not on what kind of type it is.
        global::SuperMetroid.Core.Samus.Poses.SamusPoseIdJsonConverter.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseIdKeys.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseInputList.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseInputMatch.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseInputRules.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseInputs.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseInputTransitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseMetadata.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseMirror.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseMirrorDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseMirrorPair.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseNoTransitionSetupDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseSetupSteps.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseTraits.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseTransition.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseTransitionLookup.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseTransitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPoseTransitionSetup.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusPosturePoseTransitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Poses.SamusTurningAimKeys.__StateRegister(__registry);
        // The Projectiles namespace closes the method with fifty-one calls. BeamCombos falls
        // between BeamComboDefinitions and BeamComboShotKind. ChargedShotGlow sits ahead of
        // ChargeFlareAnimationDefinitions because d precedes f once case is ignored, whereas an
        // ordinal comparison would rank the capital F first. Both follow the same case-insensitive
        // order seen in the Movement block.
        global::SuperMetroid.Core.Samus.Projectiles.BeamChargeDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.BeamChargeLevel.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.BeamChargeState.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.BeamComboDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.BeamCombos.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.BeamComboShotKind.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.BeamFiring.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.BeamFiringResult.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.BeamFlight.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.BeamShot.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.BombJumpRise.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.BombSpreadFlight.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.BombSpreadLaunchDefinition.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.ChainsawBeamGraphicsDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.ChainsawFuse.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.ChainsawPowerBombShot.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.ChargedShotGlow.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.ChargeFlareAnimationDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.ChargeFlareArtwork.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.ChargeFlareComponents.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.ChargeFlarePictureKeys.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.ChargeFlarePlays.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.ChargeFlarePose.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.HyperBeamColourEffectState.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.HyperBeamFlight.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.IceParticleState.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.IceSpecialAttackOrbit.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.IceSpecialAttackSpread.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.MissileFlight.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.MissileShotState.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.MorphBallBombDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.OrbitingParticleState.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.PlasmaParticleState.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.PlasmaSpecialAttackRing.__StateRegister(__registry);
        // The seven PowerBomb types run as one consecutive group, from PowerBombBlastOval to
        // PowerBombRenderSnapshot. This is only because their names share that prefix.
        // ChainsawPowerBombShot, which also relates to power bombs by name, is placed far earlier
        // under C.
        global::SuperMetroid.Core.Samus.Projectiles.PowerBombBlastOval.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.PowerBombBlastTimeline.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.PowerBombExplosionPhase.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.PowerBombFuseStep.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.PowerBombOvalPlay.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.PowerBombRadius.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.PowerBombRenderSnapshot.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.ProjectileAnimation.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.ProjectileButtonInput.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.ProjectileDrawArtwork.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.ProjectileEarthquakes.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.ProjectileEnemyImpacts.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.ProjectileImpactAudio.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.ProjectileMotion.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.ProjectileTerrainCollision.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Projectiles.ProjectileTimingDefinitions.__StateRegister(__registry);
        // ProjectileTrailAnimations is the last call. If no earlier call threw, every one of the
        // two hundred listed types has had __StateRegister invoked with this registry by the time
        // the method returns. No type name appears twice in the list, so this method never passes
        // the registry to the same type more than once per run.
        global::SuperMetroid.Core.Samus.Projectiles.ProjectileTrailAnimations.__StateRegister(__registry);
    }
}
