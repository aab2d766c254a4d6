/*
 * Registers one fixed batch of types with a state-graph registry that the caller supplies; the
 * class is partial, so this batch is one piece of the wider GeneratedStateGraph class. The single
 * method, Types18, takes the registry and hands it unchanged to each listed type's static
 * __StateRegister hook, one call per line, in the order written. It keeps no state of its own, so
 * every effect comes from the hooks and lands in the one registry they all share. The types come
 * from the namespaces imported above, and only the types named in the list are reached.
 */
using System.Runtime.CompilerServices;
using SuperMetroid.Core.Runtime;
using SuperMetroid.Core.Runtime.Attract;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Abilities.Artwork;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Death;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.Samus.Grapple;

namespace SuperMetroid.Core;

/// <summary>
/// Registers reachable owned state with the graph registry provided by the caller.
/// </summary>
public static partial class GeneratedStateGraph
{

    /// <summary>
    /// Registers each listed type by calling its own static __StateRegister hook with the registry
    /// passed in. Every call gets the same registry instance. This method never stores, checks or
    /// replaces it, so what happens with the registry, including a null one, is decided by each
    /// hook.
    /// </summary>
    private static void Types18(IStateGraphRegistry __registry)
    {
        // Nothing here checks that the list is complete. A type left out gets no __StateRegister
        // call from this method and no error is raised. A type added to the code base must be
        // added here as well to be registered.
        AttractDemoInput.__StateRegister(__registry);
        // The calls run strictly one after another in source order, and each returns before the
        // next starts. If a hook throws, the exception leaves Types18 at once and every hook
        // listed after it is skipped. The registry then holds whatever the earlier hooks put there
        // and nothing from the later ones.
        AttractDemoInputDefinition.__StateRegister(__registry);
        AttractDemoSamusSetup.__StateRegister(__registry);
        AttractDemoSamusSetups.__StateRegister(__registry);
        AttractDemoSamusStaging.__StateRegister(__registry);
        AttractDemoScene.__StateRegister(__registry);
        AttractDemoSession.__StateRegister(__registry);
        AttractDemoSet.__StateRegister(__registry);
        StockAttractDemoScenes.__StateRegister(__registry);
        // Because the registry is one shared instance, anything a hook leaves in it is already
        // there when the later hooks run. Moving a line therefore changes what the hooks after it
        // can find, even though the set of types called stays the same.
        AutomaticCheckpointSaver.__StateRegister(__registry);
        // The global:: prefix makes name lookup start at the root namespace. This pins the call to
        // the type in SuperMetroid.Core.Runtime, even if an enclosing scope or one of the using
        // directives brings in another type with the same simple name. Without it, the call could
        // bind to whichever type of that name the compiler finds first, or fail to compile as
        // ambiguous. The same holds for every other global::-qualified line in this list.
        global::SuperMetroid.Core.Runtime.CompatibilityKeptAcrossGames.__StateRegister(__registry);
        // Calling a static method on a type can trigger that type's static initialization first.
        // Where a listed type has a static constructor or static field initializers, that work may
        // therefore run during this pass, in the order of this list.
        DeathSequenceRunner.__StateRegister(__registry);
        DeathSequenceRunnerDependencies.__StateRegister(__registry);
        DoorFade.__StateRegister(__registry);
        global::SuperMetroid.Core.Runtime.DoorFadeStage.__StateRegister(__registry);
        global::SuperMetroid.Core.Runtime.DoorTransitionStage.__StateRegister(__registry);
        DoorTransitionState.__StateRegister(__registry);
        global::SuperMetroid.Core.Runtime.GameplayArtwork.__StateRegister(__registry);
        GameplayDisplayCapture.__StateRegister(__registry);
        GameplayDisplayFrame.__StateRegister(__registry);
        GameplayFadeOut.__StateRegister(__registry);
        GameplayFrameContext.__StateRegister(__registry);
        GameplayFrameEndDisplayInputs.__StateRegister(__registry);
        global::SuperMetroid.Core.Runtime.GameplaySessionCarryover.__StateRegister(__registry);
        // Names written without qualification, like this one, are resolved through the using
        // directives at the top of the file. If two imported namespaces held a type of the same
        // simple name, an unqualified line would not compile, which is the case the
        // global::-qualified lines are written to avoid.
        GameplayUpdateOwner.__StateRegister(__registry);
        GameplayUpdateTransition.__StateRegister(__registry);
        OpeningDoorTransition.__StateRegister(__registry);
        OrdinaryDoorTransition.__StateRegister(__registry);
        OrdinaryGameplayBase.__StateRegister(__registry);
        RunningGameplayFade.__StateRegister(__registry);
        global::SuperMetroid.Core.Runtime.RuntimeFrameOutcome.__StateRegister(__registry);
        RuntimeFrameRequest.__StateRegister(__registry);
        SessionGameplayAudioQueues.__StateRegister(__registry);
        SharedGameStateCarryover.__StateRegister(__registry);
        SuperMetroidRuntime.__StateRegister(__registry);
        // Nothing here filters repeated entries. A type named twice in this list would have its
        // hook called twice with the same registry, and the result of that depends on the hook and
        // the registry.
        InstalledXrayOverlays.__StateRegister(__registry);
        InstalledXrayReveals.__StateRegister(__registry);
        XrayRevealVisualKey.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Abilities.CrystalFlashDefinitions.__StateRegister(__registry);
        CrystalFlashMovementResult.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Abilities.CrystalFlashPhase.__StateRegister(__registry);
        DrainedSamusMovementResult.__StateRegister(__registry);
        MorphBallMovementResult.__StateRegister(__registry);
        PowerBombExplosionAfterglow.__StateRegister(__registry);
        PowerBombExplosionDefinitions.__StateRegister(__registry);
        RainbowGlowHold.__StateRegister(__registry);
        SamusCrystalFlashState.__StateRegister(__registry);
        SamusDeathSequenceDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Abilities.SamusDeathSequenceFrames.__StateRegister(__registry);
        SamusDrainedAnimationDefinitions.__StateRegister(__registry);
        SamusDrainedState.__StateRegister(__registry);
        SamusHealthWarningState.__StateRegister(__registry);
        SamusMetroidAttachmentFlash.__StateRegister(__registry);
        SamusMorphBallMovement.__StateRegister(__registry);
        SamusShinesparkState.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Abilities.SamusSpecialColouring.__StateRegister(__registry);
        SamusSuitPickupBeam.__StateRegister(__registry);
        SamusSuitPickupDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Abilities.SamusSuitPickupFlash.__StateRegister(__registry);
        SamusSuitPickupState.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Abilities.SamusTerrainHazardCollision.__StateRegister(__registry);
        SamusXrayDisplaySnapshot.__StateRegister(__registry);
        SamusXrayState.__StateRegister(__registry);
        // The registry receives the types in this order. Any meaning that order has, such as the
        // order in which entries are later visited, is decided by the registry and is not
        // controlled here.
        ShinesparkCrashEcho.__StateRegister(__registry);
        ShinesparkDefinitions.__StateRegister(__registry);
        ShinesparkDepartureAngles.__StateRegister(__registry);
        ShinesparkEchoDefinitions.__StateRegister(__registry);
        ShinesparkEchoDepartures.__StateRegister(__registry);
        ShinesparkEchoProjectile.__StateRegister(__registry);
        ShinesparkFrame.__StateRegister(__registry);
        ShinesparkLaunch.__StateRegister(__registry);
        ShinesparkLaunchDirection.__StateRegister(__registry);
        ShinesparkMovementResult.__StateRegister(__registry);
        SpeedBoosterGlowFrame.__StateRegister(__registry);
        SpikeHazardDefinitions.__StateRegister(__registry);
        SuitPickupBeamDefinitions.__StateRegister(__registry);
        SuitPickupBeamEdges.__StateRegister(__registry);
        XrayActivation.__StateRegister(__registry);
        XrayAimBand.__StateRegister(__registry);
        XrayAimBands.__StateRegister(__registry);
        XrayBeamStepResult.__StateRegister(__registry);
        XrayBeginConditions.__StateRegister(__registry);
        XrayRevealDefinition.__StateRegister(__registry);
        XrayRevealDefinitions.__StateRegister(__registry);
        XrayRevealedBlocks.__StateRegister(__registry);
        XrayRevealExtensions.__StateRegister(__registry);
        XrayRevealGrid.__StateRegister(__registry);
        XrayRevealMap.__StateRegister(__registry);
        XrayRevealOverlays.__StateRegister(__registry);
        XrayRevealPlane.__StateRegister(__registry);
        XrayReveals.__StateRegister(__registry);
        XrayRevealShapeDefinition.__StateRegister(__registry);
        XrayRevealShapeDefinitions.__StateRegister(__registry);
        XrayRevealShapes.__StateRegister(__registry);
        XrayRevealVisit.__StateRegister(__registry);
        XrayRevealVisualBlocks.__StateRegister(__registry);
        XrayRevealVisualDefinition.__StateRegister(__registry);
        XrayRoomOverlayBlocks.__StateRegister(__registry);
        XrayRoomOverlayVisual.__StateRegister(__registry);
        XrayScopeDefinitions.__StateRegister(__registry);
        // Types18 is private, so only members of GeneratedStateGraph can call it, including
        // members declared in other parts of the partial class. Code outside the class reaches
        // these registrations only through such a member.
        BeamFlarePlacements.__StateRegister(__registry);
        ChargeFlarePictures.__StateRegister(__registry);
        // This name is written from SuperMetroid rather than global::, so lookup of SuperMetroid
        // begins inside SuperMetroid.Core. A member named SuperMetroid declared in that namespace
        // would take precedence over the root namespace here. The global:: lines are not exposed
        // to that.
        SuperMetroid.Core.Samus.Artwork.ChargeFlarePlacement.__StateRegister(__registry);
        ChargeFlarePlacements.__StateRegister(__registry);
        ChargeFlareSpriteDefinitions.__StateRegister(__registry);
        GrappleEndpointFrameKeys.__StateRegister(__registry);
        GrappleRopeOrientationKeys.__StateRegister(__registry);
        GrappleRopeOrientations.__StateRegister(__registry);
        GrappleRopePictureKeys.__StateRegister(__registry);
        GrappleSheetDefinitions.__StateRegister(__registry);
        GrappleSheets.__StateRegister(__registry);
        GrappleSwingPicture.__StateRegister(__registry);
        HitBurstSpriteDefinitions.__StateRegister(__registry);
        InstalledGrappleSwingFrames.__StateRegister(__registry);
        InstalledPowerBombGlowColors.__StateRegister(__registry);
        InstalledProjectileFrameBindings.__StateRegister(__registry);
        InstalledSamusArmCannonArtwork.__StateRegister(__registry);
        InstalledSamusBodyArtwork.__StateRegister(__registry);
        PowerBombGlowColorFormat.__StateRegister(__registry);
        ProjectileSheetDefinitions.__StateRegister(__registry);
        ProjectileSheetFrames.__StateRegister(__registry);
        ProjectileSheets.__StateRegister(__registry);
        ProjectileSpriteGroupKeys.__StateRegister(__registry);
        // Every line calls a static method on the type itself, so this method never creates an
        // instance of a listed type. Any instance made during registration comes from the hook.
        ProjectileSpriteId.__StateRegister(__registry);
        SamusArmCannonCoverFrameKeys.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Artwork.SamusArmCannonPlacement.__StateRegister(__registry);
        SamusArtworkBinding.__StateRegister(__registry);
        SamusAtmosphereSheetDefinitions.__StateRegister(__registry);
        SamusBodyArtworkContent.__StateRegister(__registry);
        SamusBodyFrame.__StateRegister(__registry);
        SamusChargeShade.__StateRegister(__registry);
        SamusDeathExplosionFrameKeys.__StateRegister(__registry);
        SamusDeathSheetDefinitions.__StateRegister(__registry);
        SamusFullBodyCycleShade.__StateRegister(__registry);
        SamusOverlaySheetDefinitions.__StateRegister(__registry);
        SamusColourDefinitions.__StateRegister(__registry);
        SamusColouredDraw.__StateRegister(__registry);
        SamusColours.__StateRegister(__registry);
        SamusFullBodyCycleShades.__StateRegister(__registry);
        SamusGlowAnimationDefinitions.__StateRegister(__registry);
        SamusGlowPlay.__StateRegister(__registry);
        SamusGlowSegment.__StateRegister(__registry);
        SamusHurtFlash.__StateRegister(__registry);
        SamusHurtFlashDefinitions.__StateRegister(__registry);
        SamusShadeDefinitions.__StateRegister(__registry);
        SamusShades.__StateRegister(__registry);
        SamusSuitKeys.__StateRegister(__registry);
        SamusSuits.__StateRegister(__registry);
        SamusSuitShade.__StateRegister(__registry);
        SamusVisorShadeState.__StateRegister(__registry);
        SamusDeathAnimations.__StateRegister(__registry);
        // This line and the SamusDeathShade line use the same partial qualification as the
        // ChargeFlarePlacement line. The global:: line between them names a type in the same
        // Samus.Death namespace in full. Both forms bind to types in Samus.Death as long as
        // nothing named SuperMetroid is declared inside SuperMetroid.Core.
        SuperMetroid.Core.Samus.Death.SamusDeathSequencePhase.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Death.SamusDeathSequenceState.__StateRegister(__registry);
        SamusDeathSequenceStepResult.__StateRegister(__registry);
        SuperMetroid.Core.Samus.Death.SamusDeathShade.__StateRegister(__registry);
        SamusDeathSteps.__StateRegister(__registry);
        SamusWhiteoutShade.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Drawing.SamusArmCannonCover.__StateRegister(__registry);
        SamusArmCannonDefinitions.__StateRegister(__registry);
        // A JSON converter is registered the same way as the state types. Kind is not filtered
        // here: a type takes part only because it is named in this list.
        SamusArmCannonDrawOrderJsonConverter.__StateRegister(__registry);
        // The draw-order keys, opening and state types below are registered separately from the
        // converter above. A hook that relies on another type's registration finds it only if that
        // type's line comes earlier in this list or in an earlier pass.
        SamusArmCannonDrawOrderKeys.__StateRegister(__registry);
        SamusArmCannonOpening.__StateRegister(__registry);
        SamusArmCannonState.__StateRegister(__registry);
        SamusAtmosphericAnimationDefinitions.__StateRegister(__registry);
        SamusAtmosphericEffectDefinitions.__StateRegister(__registry);
        SamusAtmosphericEffects.__StateRegister(__registry);
        SamusBodyDraws.__StateRegister(__registry);
        SuperMetroid.Core.Samus.Drawing.SamusParticle.__StateRegister(__registry);
        SamusParticleAnimations.__StateRegister(__registry);
        SamusParticleKindDefinition.__StateRegister(__registry);
        SamusParticleKindDefinitions.__StateRegister(__registry);
        SamusParticles.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Drawing.SamusParticleStage.__StateRegister(__registry);
        SamusParticleStart.__StateRegister(__registry);
        SamusPresentation.__StateRegister(__registry);
        SamusShownFrames.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Drawing.SamusSteadyParticle.__StateRegister(__registry);
        TurningFloorTransform.__StateRegister(__registry);
        // Each listed type must expose a static __StateRegister that accepts an
        // IStateGraphRegistry, or this file fails to compile. If a type is removed or its hook is
        // renamed or re-signatured, its line here must change in step.
        EnemyGrappleResponse.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Grapple.GrappleAnimations.__StateRegister(__registry);
        GrappleBeamDefinitions.__StateRegister(__registry);
        // Extension classes are registered like any other listed type, so their hooks run in the
        // same pass as the plain state types.
        GrappleBlockReactionExtensions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Grapple.GrappleBodyPlacementDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Grapple.GrappleBodyPlacements.__StateRegister(__registry);
        GrappleCollisionPoint.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Grapple.GrappleConnection.__StateRegister(__registry);
        GrappleConnectionDefinitions.__StateRegister(__registry);
        GrappleConnections.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Grapple.GrappleEnemyCollision.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Grapple.GrappleFiring.__StateRegister(__registry);
        GrappleFiringDefinitions.__StateRegister(__registry);
        GrappleLaunchDefinition.__StateRegister(__registry);
        GrappleMovementResult.__StateRegister(__registry);
        GrapplePendingConnection.__StateRegister(__registry);
        GrapplePhaseDefinitions.__StateRegister(__registry);
        global::SuperMetroid.Core.Samus.Grapple.GrapplePhases.__StateRegister(__registry);
        GrappleSlowScrollDefinitions.__StateRegister(__registry);
        GrappleSwingCollisionResult.__StateRegister(__registry);
        GrappleSwingDirection.__StateRegister(__registry);
        // This is the last call. Once it returns, Types18 returns with no value, so the caller
        // learns nothing about how many types were registered or what the hooks did, except
        // through the registry itself.
        global::SuperMetroid.Core.Samus.Grapple.SamusGrappleBeamDrawing.__StateRegister(__registry);
    }
}
