/*
 * Singleton source that answers enemy-definition and falling-tube placement queries by forwarding
 * them to static lookups.
 */
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.World;

/// <summary>Resolve compiled source for room actors and spawners.</summary>
public sealed partial class CompiledRoomEnemyDefinitions : IRoomEnemyDefinitionSource, IStateGraphNode {
   public static CompiledRoomEnemyDefinitions Instance { get; } = new();

   /// <summary>
   /// The private constructor keeps Instance as the only object.
   /// </summary>
   private CompiledRoomEnemyDefinitions() { }

   public RoomEnemyDefinition? ReadEnemyDefinition( EnemyDefinitionId definitionId ) {
      return RoomEnemyDefinitionLookup.Read( definitionId );
   }

   public RoomEnemyPlacement? ReadFallingTubePopulation( MotherBrainTubePiece piece ) {
      return MotherBrainFallingTubes.Get( piece );
   }
}
