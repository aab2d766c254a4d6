/*
 * Once the Ceres escape has begun, this spawns a falling tile whenever the debris state's Step
 * allows one. The column and the light or dark segment both come from the same random number.
 */
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Areas.Ceres.Artwork;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.World;

/// <summary>CRE Bottom's RoomMain #6 ($860068): two-phase interval-gated falling debris.</summary>
internal sealed partial class CeresFallingDebrisMain( CeresFallingDebrisRoomMainState debris ) : IRoomMain, IStateGraphNode {
   public RoomMainOutcome Run( RoomMainUpdate update ) {
      RoomScope room = Ensure.NotNull( update, nameof( update ) ).Room;
      // Short-circuiting means Step is not called while the status is None, so its interval does
      // not advance before the escape.
      if( room.Enemies.Ceres.CeresStatus == CeresEscapeStatus.None || !debris.Step() ) {
         return RoomMainOutcome.None;
      }

      // One random value feeds both the colour test and the column choice.
      int randomNumber = update.RandomNumber;
      CeresFallingDebrisSegment segment = CeresFallingDebrisDefinitions.PieceIsDark.IsTakenBy( randomNumber )
         ? CeresFallingDebrisSegment.Dark
         : CeresFallingDebrisSegment.Light;
      room.Enemies.CeresFallingTiles.Spawn(
         CeresFallingDebrisDefinitions.ColumnX.Choose( randomNumber ),
         new CeresFallingDebrisAnimation( segment ),
         CeresFallingDebrisVisualDefinitions.Graphics
      );
      return RoomMainOutcome.None;
   }
}
