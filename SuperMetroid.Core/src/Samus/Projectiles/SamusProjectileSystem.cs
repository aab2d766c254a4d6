using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Owns the shot pool, charging, flare, hyper-beam, and spark echo.
/// </summary>
public sealed partial class SamusProjectileSystem
{
    /// <summary>
    /// Five shot places, indexed 0 to 4.
    /// </summary>
    public const int PlaceCount = 5;

    // ───── state ─────

    /// <summary>
    /// Charge ladder position, parry meter, and flare cycle: the per-frame handoff between firing and render.
    /// </summary>
    internal BeamChargeState Charge { get; }

    /// <summary>Expansion place supporting slots 0...4 and their occupancy.</summary>
    internal SamusShotPool Pool { get; }

    /// <summary>Haze and quake of beam impacts and heat.</summary>
    internal ProjectileEarthquakes Earthquakes { get; }

    /// <summary>Chainsaw charge-fuse cut cue.</summary>
    internal ChainsawFuse Chainsaw { get; }
    internal ProjectileImpactAudio ImpactAudio { get; }
    internal SuperMetroid.Core.Audio.GameplaySoundRequests AudioRequests { get; }

    /// <summary>Shine-spark departure echo pool.</summary>
    internal SuperMetroid.Core.Samus.Abilities.ShinesparkEchoProjectile Shinespark { get; }

    internal BeamCombos Combos { get; }
    internal ProjectileAnimation Animation { get; }
    internal BeamFiring Firing { get; }
    internal ProjectileMotion Motion { get; }
    internal ProjectileTerrainCollision TerrainCollision { get; }
    internal ProjectileEnemyImpacts EnemyImpacts { get; }
    internal ProjectileTrails Trails { get; }

    /// <summary>
    /// Affordances beyond present gear and motion shape for admitting transition-state weapons.
    /// </summary>
    internal SuperMetroid.Core.Compatibility.PostureAdmissionBeyondTransitions<SuperMetroid.Core.Samus.Poses.SamusPoseId> PostureAdmission { get; }

    /// <summary>
    /// Crash shine-spark departure disposition (echo or vanilla spark threshold).
    /// </summary>
    internal SuperMetroid.Core.Compatibility.DrainedCrashEchoDepartures<
        SuperMetroid.Core.Samus.Poses.SamusPoseId,
        SuperMetroid.Core.Samus.Abilities.ShinesparkDepartureAngles> DrainedCrashDepartures { get; }

    // ───── compatibility I/O ─────

    /// <summary>
    /// Public shot slots, including vacancies: the wire fields, in order.
    /// </summary>
    public IReadOnlyList<SamusProjectile> Shots => Pool.Shots;

    // ───── construction ─────

    internal SamusProjectileSystem(
        SuperMetroid.Core.Audio.GameplaySoundRequests audioRequests,
        BeamChargeState charge,
        SamusOverreadServices samusOverreads,
        SuperMetroid.Core.Compatibility.LeftBeamStartFromLastShot leftBeamStart,
        SuperMetroid.Core.Compatibility.SamusShotCount shotCount,
        SuperMetroid.Core.Samus.Artwork.SamusArtworkBinding artwork,
        SuperMetroid.Core.Fx.RoomEarthquake earthquake)
    {
        AudioRequests = Ensure.NotNull(audioRequests, nameof(audioRequests));
        SamusProjectileOverreads overreads = Ensure.NotNull(samusOverreads, nameof(samusOverreads)).Projectiles;
        Charge = Ensure.NotNull(charge, nameof(charge));
        PostureAdmission = overreads.PostureAdmission;
        DrainedCrashDepartures = overreads.DrainedCrashDepartures;
        Pool = new(leftBeamStart, shotCount);
        Earthquakes = new(earthquake);
        ImpactAudio = new(AudioRequests);
        // Components are built in dependency order. Animation needs Charge and Pool, and later
        // components take Animation, Earthquakes, TerrainCollision or Trails, so this order must
        // be kept.
        Animation = new(Charge, Pool, Ensure.NotNull(artwork, nameof(artwork)));
        TerrainCollision = new(Animation, Earthquakes, ImpactAudio, samusOverreads.StraddledTerrain);
        EnemyImpacts = new(Animation, Earthquakes, Pool, TerrainCollision, overreads.UnauthoredBeamFiring);
        Trails = new();
        Chainsaw = new(Animation, overreads.ChainsawFuseShift);
        Shinespark = new(Animation, Pool);
        Combos = new(Animation, Charge, Pool, Trails, overreads.SpaceTimeOverwrite);
        Firing = new(Charge, Combos, Pool, TerrainCollision, overreads.UnauthoredBeamFiring);
        Motion = new(Animation, Pool, TerrainCollision, Trails);
    }

    // ───── room hand-over ─────

    /// <summary>
    /// Seeds last-shot position from another system without auditing capability.
    /// </summary>
    internal void TakeOverFrom(SuperMetroid.Core.Compatibility.RoomHandOver handOver) =>
        Pool.LeftBeamStart.TakeOverFrom(handOver);

    /// <summary>
    /// Reports last shot fractions when another system attaches without transferring shots.
    /// </summary>
    internal void HandOverTo(SuperMetroid.Core.Compatibility.RoomHandOver handOver) =>
        Pool.LeftBeamStart.HandOverTo(
            handOver,
            [..Pool.Shots.Select(
                static shot => shot.IsOccupied ? shot.Position.X.FractionOfPixel : (SuperMetroid.Core.Spatial.PixelFraction?)null)]);

    // ───── shared charge and beam shade ─────

    # region BeamChargeVisuals.cs
    #region Beam shade compatibility

    public static void ShowBeamShade(SuperMetroid.Core.Samus.Colours.SamusColours colours, SuperMetroid.Core.Progression.SamusBeamFlags equippedBeams) =>
        ShowBeamShade(colours, SuperMetroid.Core.Progression.SamusBeamCombinations.Of(equippedBeams));

    internal static void ShowBeamShade(
        SuperMetroid.Core.Samus.Colours.SamusColours colours,
        SuperMetroid.Core.Progression.SamusBeamCombination selection)
    {
        // Both overloads end here, so colours is checked once for the public path as well.
        Ensure.NotNull(colours, nameof(colours));
        colours.ShowBeams(SuperMetroid.Core.Samus.Colours.SamusShades.Beam(selection));
    }

    #endregion

    /// <summary>
    /// Restores held-beams palette over the charge visor and advances charge-glow playback.
    /// </summary>
    /// <returns><c>true</c> when the charged-shot glow ended and the suit shade was shown again.</returns>
    /// <remarks>
    /// <para><b>Hooks:</b> <b>25A18</b>: <c>LDA.w $0ACE : BNE B2 : CLC</c>.</para>
    /// </remarks>
    public bool UpdateBeamChargeGlow(
        SuperMetroid.Core.Samus.Colours.SamusColours colours,
        SamusState samus,
        SuperMetroid.Core.Fx.RoomVisorAnimation roomVisorAnimation)
    {
        Ensure.NotNull(colours, nameof(colours));
        Ensure.NotNull(samus, nameof(samus));

        ChargedShotGlow? chargedShotGlow = Charge.ChargedShotGlow;
        if (chargedShotGlow is null)
        {
            // Not playing the glow: the charge pulse plays while the grapple is disabled and the charge has held long enough.
            if (samus.Grapple.Phase == SuperMetroid.Core.Samus.Grapple.GrapplePhase.Disabled &&
                Charge.HasCharged(60))
            {
                // A pseudo-screw body attack selects the pseudo-screw pulse, and every other
                // attack selects the normal beam pulse.
                bool pseudoScrew = samus.HorizontalSpeed.BodyAttack == SuperMetroid.Core.Samus.Movement.SamusBodyAttack.PseudoScrew;
                Charge.PlayChargePulse(
                    pseudoScrew ? SuperMetroid.Core.Samus.Artwork.SamusChargeKind.PseudoScrew : SuperMetroid.Core.Samus.Artwork.SamusChargeKind.NormalBeam,
                    SuperMetroid.Core.Samus.Colours.SamusSuits.ShownSuit(samus.EquippedItems),
                    colours);
                return false;
            }

            Charge.RestartChargePulse();
            // The visor shades are refreshed only on the frames where no charge pulse is shown.
            samus.VisorShades.Update(colours, samus.SpecialColouring.Holder, roomVisorAnimation);
            return false;
        }

        // The glow is advanced before anything else. When it ends, the glow is dropped and the
        // suit shade is shown again in the same frame, and true reports that handover.
        SuperMetroid.Core.Assets.PictureShade? pulseShade = chargedShotGlow.PlayUpdate(out bool pulseEnded);
        if (pulseEnded)
        {
            Charge.ChargedShotGlow = null;
            SuperMetroid.Core.Samus.Colours.SamusSuitShade.Show(colours, samus.EquippedItems);
            return true;
        }

        // A null shade leaves the colours untouched for this frame.
        if (pulseShade is { } shade)
        {
            colours.ShowSuit(shade);
        }

        return false;
    }

    #endregion

    // ───── per-frame step ─────

    /// <remarks><b>Hooks:</b> <b>1A:BE85</b> <c>JMP $BF5B</c> — the tail of Common_Samus_StandardInput is
    /// Proj_Update (cut-explosion advance, the in-flight shot loop <b>1A:C1C1</b>, chainsaw) followed by
    /// the lifted firing; implemented as FireFromHud (the beam-button firing, called directly from the
    /// controller dispatch at <b>1A:886C</b>) then the shot advance.</remarks>
    internal void StepFrame(
        SuperMetroid.Core.Samus.Movement.SamusTerrain terrain,
        SamusState samus,
        ProjectileButtonInput buttons,
        SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.RoomPixels> cameraPosition,
        SamusBombProjectileSystem samusBombs,
        SuperMetroid.Core.Progression.SharedGameState progression)
    {
        // Firing runs before the shot advance, so any shot it places is already in the pool when
        // HandleShots walks it this frame.
        FireFromHud(terrain, samus, buttons, samusBombs, true);
        HandleShots(terrain, samus, cameraPosition, samusBombs, progression);
    }

    #region ItemHandling.cs
    #region Fire dispatch (1A:BE85 JMP $BF5B, P_ItemHandling_TestShooting)

    /// <summary>
    /// Proj_Update <b>1A:C015</b>-<b>1A:C0BC</b> / <b>1A:C11E</b> / <b>1B:D891</b>: the §3.4 beam-button firing —
    /// the spinjump-to-ball release, the wall jump's backward shot, the beam fire (ignored during X-ray
    /// aiming), and the missile holsters — this core's BeamFiring.HandleBeamInput.
    /// </summary>
    /// <remarks><b>Hooks:</b> <b>1A:C011</b> <c>BEQ $C0BC : …</c> / <b>1B:CF33</b> <c>BRL $D5E3</c> /
    /// <b>1B:D44D</b> <c>JSL $A09365 : BNE $A093A6</c>the grapple check.</remarks>
    internal void FireFromHud(
        SuperMetroid.Core.Samus.Movement.SamusTerrain terrain,
        SamusState samus,
        ProjectileButtonInput buttons,
        SamusBombProjectileSystem samusBombs,
        bool transitionAdmissionAllowed)
    {
        Ensure.NotNull(terrain.Level, "terrain.Level");
        Ensure.NotNull(samus, nameof(samus));
        Ensure.NotNull(samusBombs, nameof(samusBombs));

        BeamFiringResult? result = null;
        SuperMetroid.Core.Samus.Hud.SamusHudSelectionMode selectionMode = SuperMetroid.Core.Samus.Hud.SamusHudObservations.SelectionMode(
            SuperMetroid.Core.Samus.Poses.SamusPoseMetadata.ReadMovementType(samus));
        // PuSpecial_ItemSelection_GrappleBeam exits while Disabled and the grapple handler clears A <b>1B:DB7A</b>:
        // a jump hold closes the hold, acquired pulses are scratch, and no grapple weapon action runs.
        bool jumpHoldSelect = samus.Grapple.Phase == SuperMetroid.Core.Samus.Grapple.GrapplePhase.Disabled &&
                              selectionMode == SuperMetroid.Core.Samus.Hud.SamusHudSelectionMode.Jump;
        // Post-chain dispatchers read MovementType 0Bh..0Dh without admitting weapon slots <b>1B:AF2B</b>,
        // <b>1B:AFBA</b>, <b>1B:B6DC</b>, or turn-around handover continuation <b>1B:D404</b>.
        bool turningHudSelection = selectionMode == SuperMetroid.Core.Samus.Hud.SamusHudSelectionMode.Turning &&
                                   !samus.TransitionShot.Handed.HasValue;
        // PuExt_GrappleBeamPhysics / transition chain use the live posture gate before dispatchers; wrong-
        // movement export remains scratch (posture-stall PoseImports seats).
        bool transitionMovementSelect = selectionMode == SuperMetroid.Core.Samus.Hud.SamusHudSelectionMode.Transition &&
                                        !SuperMetroid.Core.Samus.Hud.SamusHudInput.PostureTransitionAdmitsWeapons(
                                            samus.Pose,
                                            samus.Grapple.Phase != SuperMetroid.Core.Samus.Grapple.GrapplePhase.Disabled,
                                            PostureAdmission);

        // Every gate must pass before any weapon action runs. Forward-facing and stable ball poses
        // never fire from here, and neither does a producer-disabled call.
        if (transitionAdmissionAllowed &&
            !jumpHoldSelect &&
            !turningHudSelection &&
            !transitionMovementSelect &&
            !SuperMetroid.Core.Samus.Poses.SamusPoseMetadata.IsForwardFacingPose(samus.Pose) &&
            !SuperMetroid.Core.Samus.Poses.SamusPoseMetadata.IsStableBallPose(samus.Pose))
        {
            // With X-ray selected, a beam fires only while Dash is not held.
            bool xrayArmBeam = samus.SelectedHudItem == HudItem.XRay &&
                               (buttons.ControllerInput & SuperMetroid.Core.Input.GameplayAction.Dash) == 0;
            if (samus.SelectedHudItem is HudItem.Beams or HudItem.PowerBomb || xrayArmBeam)
            {
                // New input is ORed with the previous frame's new input, so a press is still seen
                // as new for one frame after it happened.
                result = Firing.HandleBeamInput(terrain, samus, buttons.ControllerInput,
                    (SuperMetroid.Core.Input.GameplayAction)((uint)buttons.ControllerNewInput | (uint)buttons.ControllerPreviousNewInput), samusBombs);
            }
            else if (samus.SelectedHudItem is HudItem.Missile or HudItem.SuperMissile)
            {
                BeamShot? fire = Firing.TryFireMissile(
                    samus,
                    buttons.ControllerNewInput,
                    buttons.ControllerPreviousNewInput,
                    samusBombs);
                // The missile path always yields a result at normal priority. Its sound comes from
                // the shot when one was fired.
                result = BeamFiringResult.Of(fire?.Sound, SuperMetroid.Core.Compatibility.SoundRequestPriority.Normal);
            }
        }

        // result stays null when a gate fails or another HUD item is selected. In that case no
        // sound is queued.
        if (result is { } firingResult)
        {
            AudioRequests.QueueSound(firingResult.Sound, firingResult.Priority);
        }
    }

    #endregion
    #endregion

    # region BeamAndMissile.cs
    /// <summary>
    /// Advances shot pool slots that have playback: runs each slot's behaviour, then advances its
    /// occupant's animation.
    /// </summary>
    /// <remarks>
    /// <para><b>Hooks:</b> <b>1A:88CD</b>: <c>JSR Proj_MainRoutine</c> and draw from the projectile
    /// driver (this core folds pool advancement into the per-frame beam tick).</para>
    /// <para><b>XRay suspension:</b> while <see cref="XrayVisor.TimeIsFrozen"/> holds (X-ray beam
    /// aiming — <b>PuSuper_XRayBeam_Aiming</b> clears <b>$05EF</b>), per-frame shot motion is frozen
    /// because the scope routines take over the custom-scroll draw list.</para>
    /// </remarks>
    internal void HandleShots(SuperMetroid.Core.Samus.Movement.SamusTerrain terrain,
        SamusState samus, SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.RoomPixels> cameraPosition,
        SamusBombProjectileSystem samusBombs, SuperMetroid.Core.Progression.SharedGameState progression)
    {
        Ensure.NotNull(terrain.Level, "terrain.Level");
        Ensure.NotNull(samus, nameof(samus));
        Ensure.NotNull(samusBombs, nameof(samusBombs));
        Ensure.NotNull(progression, nameof(progression));

        foreach (SamusProjectile slot in Pool.InUpdateOrder)
        {
            // The freeze is checked before any slot is touched and ends the whole pass, so while
            // time is frozen no shot moves or animates. An empty pool never reads the flag.
            if (samus.Xray.TimeIsFrozen)
            {
                return;
            }

            // Slots without playback are skipped entirely, with neither the behaviour nor the
            // animation run.
            if (slot.Playback.HasValue)
            {
                if (slot.Behavior is { } behavior &&
                    slot.Occupant is { } occupant)
                {
                    behavior.Run(new SamusShotUpdate(
                        occupant,
                        this,
                        terrain,
                        samus,
                        cameraPosition,
                        samusBombs,
                        progression));
                }

                // Occupant is read again after the behaviour has run, so the animation step sees
                // whatever the behaviour left in the slot. A slot that has no behaviour still has
                // its animation advanced.
                if (slot.Occupant is { Animation: { } animation } animatedOccupant)
                {
                    Animation.AdvanceProjectileAnimation(animatedOccupant, animation);
                }
            }
        }
    }

    #endregion

    #region Flare.cs

    /// <summary>
    /// Advances surge-flare and hyper-beam playback this frame.
    /// Runs in the input tick (<b>1A:8850</b>) before <see cref="StepFrame" />.
    /// </summary>
    /// <remarks>
    ///   <para>
    ///     <b>Hooks:</b> <b>1A:8850</b>: <c>JSR Proj_SurgeFlarePlay</c>.
    ///     With the hyper beam enabled the flare plays backward and the charge count clears once the fast sparks have retreated.
    ///   </para>
    /// </remarks>
    public ChargeFlareComponents AdvanceChargeFlare(SamusState samus)
    {
        Ensure.NotNull(samus, nameof(samus));

        // Without a charge there is nothing to advance or draw, and the hyper-beam path does not
        // run either.
        if (!Charge.IsCharging)
        {
            return ChargeFlareComponents.None;
        }

        if (samus.HyperBeamEnabled)
        {
            ChargeFlareComponents components = ChargeFlareComponents.HyperBeamFlare;
            // The flare plays backward; the count clears once the fast sparks have retreated.
            foreach (ChargeFlareComponent component in components.DrawOrder)
            {
                // The count clears only when the fast-sparks component reports true. Other
                // components finishing their backward play leave the count as it is.
                if (Charge.PlayHyperBeamFlareBackward(component) && component == ChargeFlareComponent.FastSparks)
                {
                    Charge.ClearCount();
                }
            }
            // The whole hyper-beam component set is returned on every charging frame, whatever
            // state each component's playback is in.
            return components;
        }

        // Starts the flare only on the first held update, once per charge. The count must have
        // gone past 1 before the 15-update threshold below applies.
        if (Charge.UpdatesHeld == 1)
        {
            Charge.StartChargeFlare();
        }

        if (Charge.UpdatesHeld < 15)
        {
            return ChargeFlareComponents.None;
        }

        // Held for 20 updates, the main flare shows alone. From 30 on, the sparks are added. Below
        // 15 the method has already returned None.
        ChargeFlareComponents flare = Charge.UpdatesHeld < 30 ? ChargeFlareComponents.MainFlareOnly : ChargeFlareComponents.FlareAndSparks;
        foreach (ChargeFlareComponent component in flare.DrawOrder)
        {
            Animation.AdvanceFlareComponent(component);
        }
        return flare;
    }

    /// <summary>
    /// Draws the charge flare's components at the shot position — the main flare only, or
    /// once the charge has risen a step also the escaping sparks.
    /// </summary>
    /// <remarks>
    /// <para><b>Contracts:</b> assumes <b>AdvanceChargeFlare</b> ran this frame (tile fractions from
    /// the same tick).</para>
    /// <para><b>Hooks:</b> <b>1A:BB7F-BBD8</b> <b>1A:BBE0-BBF6</b> Play_Proj_Charge and OBJ
    /// draw-list routines.</para>
    /// </remarks>
    public void DrawChargeFlare(
        SuperMetroid.Core.Assets.SpriteFrameBuffer sprites,
        SamusState samus,
        SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.RoomPixels> cameraPosition,
        ChargeFlareComponents components,
        SuperMetroid.Core.Samus.Drawing.TurningFloorTransform? turningFloor,
        ChargeFlareArtwork artwork)
    {
        Ensure.NotNull(sprites, nameof(sprites));
        Ensure.NotNull(samus, nameof(samus));

        // This draws exactly the components AdvanceChargeFlare returned. A None set draws nothing.
        foreach (ChargeFlareComponent component in components.DrawOrder)
        {
            Animation.DrawFlareComponent(sprites, samus, cameraPosition, component, turningFloor, artwork);
        }
    }

    #endregion

    #region ProjDrawn_Shots.cs / ProjDrawn_Return.cs

    /// <summary>
    /// Draws each active shot pool occupant that is neither a bomb nor an explosion and has a sprite.
    /// </summary>
    /// <remarks>
    /// <para><b>Hooks:</b> <b>1A:C2B9</b> ProjDrawn_Shots routines.</para>
    /// </remarks>
    public void DrawLiveProjectiles(
        SuperMetroid.Core.Assets.SpriteFrameBuffer sprites,
        SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.RoomPixels> cameraPosition,
        ProjectileDrawArtwork artwork)
    {
        Ensure.NotNull(sprites, nameof(sprites));

        foreach (SamusProjectile shot in Pool.InUpdateOrder)
        {
            // Bombs and explosions are left out here. Explosions are drawn by DrawExplosions, and
            // bombs are not drawn by this class.
            if (shot.IsActive && shot.Occupant is { Type.Family: var shotFamily } &&
                !shotFamily.IsBombOrExplosion &&
                shot.Sprite is not null)
            {
                ProjectileAnimation.DrawShot(
                    sprites, new SuperMetroid.Core.Assets.SpriteSource(SuperMetroid.Core.Assets.SpriteSourceKind.SamusProjectile),
                    shot, cameraPosition, artwork);
            }
        }
    }

    #endregion

    /// <summary>Advances the on-demand trail ghosts one layer-3 frame.</summary>
    /// <remarks><b>Hooks:</b> <b>1A:C0C5</b> <c>JSR C12E</c> (wall-jump caller).</remarks>
    public void AdvanceTrails(bool timeIsFrozen) => Trails.Advance(timeIsFrozen);

    /// <summary>Draws the on-demand trail ghosts at their shot grid positions.</summary>
    /// <remarks>
    /// <para><b>Hooks:</b> <b> $1AC296 C296: LDA #$98B8 : STA $0C20 : RTS</b>.</para>
    /// </remarks>
    public void DrawTrails(
        SuperMetroid.Core.Assets.SpriteFrameBuffer sprites,
        SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.RoomPixels> cameraPosition,
        ProjectileDrawArtwork sheets) => Trails.Draw(sprites, cameraPosition, sheets);

    /// <summary>
    /// Describes beam and missile blast playback preserving shot list order for the dynamic layer.
    /// </summary>
    /// <remarks>
    /// <para><b>Hooks:</b> <b>1A:AEC7</b>: <c>Init_Standard_Explode_Animation</c> / family-from-pal cut-graphic selection; <b>1A:B02C</b>: beam/missile descriptor rows.</para>
    /// </remarks>
    public void DrawExplosions(
        SuperMetroid.Core.Assets.SpriteFrameBuffer sprites,
        SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.RoomPixels> cameraPosition,
        ProjectileDrawArtwork artwork)
    {
        Ensure.NotNull(sprites, nameof(sprites));

        foreach (SamusProjectile shot in Pool.InUpdateOrder)
        {
            // Only the beam and missile explosion families are drawn, in the same pool order as
            // the live shots.
            if (shot.IsActive && shot.Occupant is { Type.Family: { } blastFamily } &&
                blastFamily is SuperMetroid.Core.Progression.SamusProjectileFamily.BeamExplosion or SuperMetroid.Core.Progression.SamusProjectileFamily.MissileExplosion)
            {
                ProjectileAnimation.DrawShot(
                    sprites, new SuperMetroid.Core.Assets.SpriteSource(SuperMetroid.Core.Assets.SpriteSourceKind.SamusProjectile),
                    shot, cameraPosition, artwork);
            }
        }
    }

    // ───── lifecycle and state I/O ─────

    /// <summary>
    /// Clears pooled projectile state without importing weapons from a controller pose.
    /// </summary>
    public void Reset()
    {
        // The pool, trails and shot count are cleared first. The charge state after that is reset
        // to no level, no glow, no flare and a restarted pulse.
        ClearProjectileData();
        Charge.ClearCount();
        Charge.PreviousCharge = BeamChargeLevel.None;
        Charge.ChargedShotGlow = null;
        Charge.ClearFlare();
        Charge.RestartChargePulse();
    }

    private void ClearProjectileData()
    {
        Pool.ClearAll();
        Trails.Clear();
        Pool.ShotCount.Clear();
        // An ended countdown, so no interaction immunity carries past the reset.
        Firing.InteractionImmunity = UpdateCountdown.Ended();
    }
}
