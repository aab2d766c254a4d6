/*
 * A credits phase built from a name alone, carrying the floor shot it shows through
 * IEndingFloorPhase.
 */
namespace SuperMetroid.Core.Frontend.Ending;

internal sealed partial class EndingFloorScenePhase : EndingCreditsPhase, IEndingFloorPhase
{
  internal EndingFloorScenePhase(string name, EndingFloorShot floorShot) : base(name)
  {
    this.FloorShot = floorShot;
  }

  public EndingFloorShot FloorShot { get; }
}
