/*
 * A cast phase that also carries the floor shot it shows, exposed through IEndingFloorPhase
 * alongside the base name and step delegate.
 */
using System;

namespace SuperMetroid.Core.Frontend.Ending;

internal sealed partial class EndingFloorCastPhase : EndingCastPhase, IEndingFloorPhase
{
  internal EndingFloorCastPhase(string name, EndingFloorShot floorShot, Func<EndingCreditsState, bool> step) : base(name, step)
  {
    this.FloorShot = floorShot;
  }

  public EndingFloorShot FloorShot { get; }
}
