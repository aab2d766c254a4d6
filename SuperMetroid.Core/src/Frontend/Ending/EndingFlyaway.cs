/*
 * Drives the planet-escape flyaway of the ending on the shared EndingStage floor.
 * SetupPlanetEscape places the floor and resets the shake. Then StepPlanetEscapeFast,
 * StepPlanetEscapeSlow and StepPlanetEscapeAccelerating each return false while they should keep
 * running. On its true return, each step leaves the state the next one uses: first the slow shake
 * list, then the starting planet velocity. The white wash fades across all three steps, and during
 * the first fast steps it is held at full white.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

internal sealed partial class EndingFlyaway
{
  private readonly bool crittersEscaped;
  private readonly EndingScreen screen;
  private readonly EndingStage _stage;
  /// <summary>
  /// Fast steps count this down before the white wash may start fading.
  /// </summary>
  private readonly UpdateCountdown whiteHold = UpdateCountdown.Lasting(EndingFlyawayFadeDefinitions.WhiteHoldFrames);

  internal EndingFlyaway(bool crittersEscaped, EndingScreen screen, EndingStage stage)
  {
    this.crittersEscaped = crittersEscaped;
    this.screen = screen;
    this._stage = stage;
  }

  /// <summary>
  /// ShakeShip cycles through this list, and the fast step swaps it for the slow list when it
  /// finishes.
  /// </summary>
  internal ListStep<SignedSixteenSixteen> ShipShake { get; set; } = ListStep<SignedSixteenSixteen>.FirstOf(EndingShipShake.Fast);
  internal WhiteWash WhiteWash { get; } = WhiteWash.FullWhite(EndingFlyawayFadeDefinitions.UpdatesPerStep, EndingFlyawayFadeDefinitions.FirstStepUpdate);
  internal SignedSixteenSixteen PlanetVelocity { get; set; }

  internal void SetupPlanetEscape()
  {
    this.screen.Colours.Flash(EndingFlash.WhiteoutCleared, RgbColor.Black);
    this._stage.ColourEffects.StartScreen(ColourEffectId.ZebesExplosionPlanetAfterglow);
    this._stage.ColourEffects.StartScreen(ColourEffectId.GunshipEmergingFromZebesExplosion);
    this._stage.Floor.SetUp(new Offset16<FloorPixels>(-72, -104), EndingMotionDefinitions.PlanetEscapeInitialZoom, EndingMotionDefinitions.PlanetEscapeInitialAngle);
    this.ShipShake = ListStep<SignedSixteenSixteen>.FirstOf(EndingShipShake.Fast);
  }

  internal bool StepPlanetEscapeFast()
  {
    // Each call spends one count of the hold until it is over and only then fades, so the screen
    // stays fully white at first.
    if (!this.whiteHold.IsOver)
    {
      this.whiteHold.Count();
    }
    else
    {
      this.WhiteWash.Fade();
    }
    this._stage.Floor.Turn(-4);
    this.ShakeShip();
    this._stage.Floor.Narrow(EndingMotionDefinitions.PlanetFastZoomStep);
    // At or past the end zoom the step keeps running. Below it, the slow shake list used by
    // StepPlanetEscapeSlow is set up first.
    if (this._stage.Floor.Zoom >= EndingMotionDefinitions.PlanetFastEndZoom)
    {
      return false;
    }
    this.ShipShake = ListStep<SignedSixteenSixteen>.FirstOf(EndingShipShake.Slow);
    return true;
  }

  internal bool StepPlanetEscapeSlow()
  {
    this.WhiteWash.Fade();
    // Turns one unit per step and stops turning once the angle equals the target.
    if (this._stage.Floor.Angle != EndingMotionDefinitions.PlanetSlowTargetAngle)
    {
      this._stage.Floor.Turn(-1);
    }
    this.ShakeShip();
    this._stage.Floor.Narrow(EndingMotionDefinitions.PlanetSlowZoomStep);
    if (this._stage.Floor.Zoom >= EndingMotionDefinitions.PlanetSlowEndZoom)
    {
      return false;
    }
    // Starting velocity that StepPlanetEscapeAccelerating reduces by PlanetAcceleration on every
    // step.
    this.PlanetVelocity = EndingMotionDefinitions.PlanetInitialVelocity;
    return true;
  }

  internal void ReleaseEscapedAnimals(IEndingActorScene scene)
  {
    // When crittersEscaped is false, no animal sprite is spawned.
    if (!this.crittersEscaped)
    {
      return;
    }
    EndingSprite animal = this._stage.SpawnSprite(new Offset16<ScreenPixels>(128, 128), EndingSpriteColouring.AnimalEscape, EndingSceneAnimation.AnimalEscape, EndingSpriteRole.AnimalEscape);
    // Stepped once at once so its first motion and animation frame apply on the spawn update.
    animal.StepMotion(scene);
    animal.Sprite.Step();
  }

  private void ShakeShip()
  {
    // Moves the floor sideways by the current entry, then advances to the next entry in the cycle.
    this._stage.Floor.MoveAcross(this.ShipShake.Entry);
    this.ShipShake = this.ShipShake.NextInCycle;
  }

  internal bool StepPlanetEscapeAccelerating(int cinematicFrame)
  {
    this.WhiteWash.Fade();
    this.PlanetVelocity -= EndingMotionDefinitions.PlanetAcceleration;
    this._stage.Floor.MoveAcross(this.PlanetVelocity);
    // Turns by 2 only when all three hold: the zoom is below the turn-start zoom, the frame is due
    // on the PlanetTurn cadence, and the exit angle is not yet reached.
    if (this._stage.Floor.Zoom < EndingMotionDefinitions.PlanetTurnStartZoom && EndingCadenceDefinitions.PlanetTurn.IsDue(cinematicFrame) && this._stage.Floor.Angle != EndingMotionDefinitions.PlanetExitTargetAngle)
    {
      this._stage.Floor.Turn(2);
    }
    // Narrowing happens only in this still-running branch, and the finished branch below loads the
    // final gunship colours and spawns the text.
    if (this._stage.Floor.Zoom >= EndingMotionDefinitions.PlanetExitZoom)
    {
      this._stage.Floor.Narrow(EndingMotionDefinitions.PlanetFlyToCameraZoomStep);
      return false;
    }
    this._stage.LoadColours(EndingColourLoad.FinalGunship);
    this._stage.SpawnText(EndingActorDefinitions.OperationWasText, EndingSpriteRole.OperationWasText);
    return true;
  }

  /// <summary>
  /// Null once the wash has fully faded, otherwise its current tint layer.
  /// </summary>
  internal SuperMetroid.Core.Rendering.ScreenTintLayer? WhiteWashShown => this.WhiteWash.IsGone ? null : this.WhiteWash.Layer;

  internal void PrepareFlyaway()
  {
    this._stage.LoadColours(EndingColourLoad.ExplosionBackgrounds);
  }
}
