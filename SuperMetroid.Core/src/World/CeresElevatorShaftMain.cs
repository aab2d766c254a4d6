using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Samus.Movement;
using System;

namespace SuperMetroid.Core.World;

/// <summary>
/// CRE Bottom's RoomMain #4 ($86000B). The state machine carries the tilt phase and
/// elevator pause; grounded, actor-free, and AI-timer policy is owned by
/// <see cref="CeresElevatorShaftRoomMainState"/>.
/// </summary>
internal sealed partial class CeresElevatorShaftMain( CeresElevatorShaftRoomMainState shaft ) : IRoomMain, IStateGraphNode {
   internal readonly CeresElevatorShaftRoomMainState shaft = shaft;

   public RoomMainOutcome Run( RoomMainUpdate update ) {
      CeresElevatorShaftRoomMainResult result = shaft.Step(
         update.Player.Samus,
         update.Room.Enemies.Ceres.CeresStatus == CeresEscapeStatus.ElevatorDoorDestroyed,
         update.AllowCeresElevatorDeparture
      );
      // The turning-floor transform is written only when the tilt changes; otherwise the display
      // keeps the last transform.
      if( result.TiltChanged ) {
         update.Display.ActiveTurningFloor = result.Transform;
      }

      // Any outcome not listed here throws, so each new CeresShaftOutcome value must be mapped to
      // a RoomMainOutcome.
      return result.Outcome switch {
         CeresShaftOutcome.None              => RoomMainOutcome.None,
         CeresShaftOutcome.ElevatorTookSamus => RoomMainOutcome.CeresElevatorTookSamus,
         _ => throw new InvalidOperationException( $"Undefined {nameof( CeresShaftOutcome )} {result.Outcome}." ),
      };
   }
}
