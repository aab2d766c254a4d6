/*
 * Runs Draygon's intro as two step handlers sharing the IntroStage countdown on the enemy state.
 * The initial delay spawns the Evir dancers, and the timed dance advances them before handing over
 * to the right-hand swoop. Each call also feeds the turret cadence.
 */
namespace SuperMetroid.Core.Bosses.Draygon;

internal sealed partial class DraygonIntro(Enemies.EffectActors.RoomEffectActors effectActors,
  DraygonTurrets turrets)
{
  internal void RunDraygonIntroInitialDelay(DraygonEnemyState state,
    Samus.SamusState samus, int frameCounter)
  {
    turrets.ObserveDraygonTurretCadence(samus, frameCounter);
    if (state.IntroStage.IsRunning)
    {
      // Spawning happens only before the first Count, so dancers are added once.
      if (state.IntroStage.IsUncounted)
      {
        foreach (int startDelay in DraygonIntroDanceDefinitions.DancerStartDelays)
        {
          var sprite = effectActors.SpawnRoomEffectActor(DraygonArenaDefinitions.IntroEvirEntry,
            Enemies.EffectActors.RoomEffectActorKind.EvirFacingLeft, Enemies.SpriteGraphics.SharedIn(DraygonColours.Evirs));
          state.IntroDancers.Add(new DraygonIntroDancer(sprite, startDelay));
        }
      }
      state.IntroStage.Count();
      return;
    }
    
    // Once the delay stops running, arm a 1232-tick dance and snap Draygon to its whole position,
    // which becomes the left reset point.
    state.Step = DraygonPhaseSteps.IntroDance();
    state.IntroStage = UpdateCountdown.Lasting(1232);
    state.LeftSideReset = state.Body.Position.Whole;
    state.RightSideResetX = Compatibility.OffRoomPlaces.Place(state.LeftSideReset.X + DraygonArenaDefinitions.RightSideResetDistance);
    state.Body.Position = state.Body.Position.WithWhole(state.LeftSideReset);
    state.SwoopAcceleration = DraygonSwoopDefinitions.InitialAcceleration;
  }

  internal void RunDraygonIntroDance(DraygonEnemyState state,
    Samus.SamusState samus, int frameCounter)
  {
    turrets.ObserveDraygonTurretCadence(samus, frameCounter);
    if (state.IntroStage.IsOver)
    {
      state.Step = DraygonPhaseSteps.RightSwoopSetup();
      state.PassDirection = Spatial.HorizontalDirection.Right;
      return;
    }
    
    foreach (var dancer in state.IntroDancers)
    {
      // Dancers start staggered: one with StartDelay 30 first moves when Age reaches 30.
      if (state.IntroStage.Age >= dancer.StartDelay && dancer.Sprite.IsActive)
      {
        dancer.Step();
      }
    }
    state.IntroStage.Count();
  }
}
