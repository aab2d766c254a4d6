/*
 * Drives the Skultera enemy, which swims sideways at the spawn speed while bobbing on a sine wave
 * and turns around when terrain blocks it. Each AI tick, RunSkulteraMainAi dispatches on the
 * state's Action through a lazily built table: Swimming moves the enemy, Turning waits, and
 * TurnFinished resumes swimming in the new heading. The change from Turning to TurnFinished comes
 * only from the FinishTurn cue, which AdvanceSkulteraTypedAnimation applies while stepping the
 * turning animation. Both the main AI and the animation step must therefore run for a turn to end.
 * The behavior also saves and restores its definitions and terrain through the state graph.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Skultera;

internal sealed partial class SkulteraBehavior : IEnemySpecies, IEnemySpawnFactory<SkulteraSpawnSettings>, IEnemyEntityFactory, IStateGraphNode
   {
      /// <summary>
      /// Terrain helper behind every move SwimSkultera makes. It is saved and restored through
      /// TerrainStateField.
      /// </summary>
      private readonly EnemyTerrain _terrain;
      /// <summary>
      /// Static cache for the cue table, filled on first use by ApplySkulteraCueForSkulteraCueKind.
      /// </summary>
      private static IdentityTable<SkulteraCueKind, Action<SkulteraEnemyState>> _applySkulteraCueForSkulteraCueKind;
      /// <summary>
      /// Per-instance cache, because the Swimming entry calls the instance method SwimSkultera,
      /// which needs this behavior's _terrain.
      /// </summary>
      private IdentityTable<SkulteraAction, Action<SkulteraSpawnSettings, RoomEnemyPlace, SkulteraEnemyState, RoomLevelData>> _runSkulteraMainForSkulteraAction;

      /// <summary>
      /// These field names are used by both WriteOwnState and the reader constructor, so they must
      /// match for saved state to restore.
      /// </summary>
      private static readonly StateGraphField DefinitionsStateField =
         new StateGraphField("SuperMetroid.Core.Enemies.Skultera.SkulteraBehavior", "Definitions");
      private static readonly StateGraphField TerrainStateField =
         new StateGraphField("SuperMetroid.Core.Enemies.Skultera.SkulteraBehavior", "_terrain");
#region constructors and factories

         /// <summary>
         /// Wraps a new, already running SkulteraEntity around this shared behavior together with
         /// the spawn's occupant, place, common data and settings.
         /// </summary>
         public EnemyOccupant Create(RoomEnemyOccupant occupant, SkulteraSpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common)
         { return EnemyOccupant.Running(new SkulteraEntity(this, occupant, place, common, settings)); }

#endregion

#region Fields and Properties

         /// <summary>
         /// Only the Skultera definition is served by this behavior.
         /// </summary>
         public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Skultera];

#endregion

#region Construction and Destruction

         internal SkulteraBehavior(EnemyTerrain terrain) =>
            _terrain = terrain;

         /// <summary>
         /// Restore path used by __StateRegister. It must read the same field count and order that
         /// WriteOwnState writes: Definitions, then _terrain. Created is called before any field is
         /// read.
         /// </summary>
         [SetsRequiredMembers]
         private SkulteraBehavior(IStateGraphReader reader, StateGraphRestore restore)
         {
            reader.Created(this);
            reader.Fields(2);
            reader.Field(DefinitionsStateField);
            Definitions = reader.Read<IReadOnlyList<EnemyDefinitionId>>();
            reader.Field(TerrainStateField);
            _terrain = reader.Read<EnemyTerrain>();
         }

         /// <summary>
         /// Built once and shared by every instance. FinishTurn is its only entry, and it moves a
         /// turning enemy to TurnFinished so the next main AI tick can end the turn.
         /// </summary>
         private static IdentityTable<SkulteraCueKind, Action<SkulteraEnemyState>> ApplySkulteraCueForSkulteraCueKind =>
            _applySkulteraCueForSkulteraCueKind ??= new IdentityTable<SkulteraCueKind, Action<SkulteraEnemyState>>(
               new Dictionary<SkulteraCueKind, Action<SkulteraEnemyState>>
                  {
                     [SkulteraCueKind.FinishTurn] = static state =>
                        {
                           state.Action = SkulteraAction.TurnFinished;
                           return;
                        }
                  });

#endregion

         /// <summary>
         /// Looks up the handler for the cue's Kind and runs it on the state.
         /// </summary>
         private static void ApplySkulteraCue(SkulteraEnemyState state, SkulteraCue cue) =>
            ApplySkulteraCueForSkulteraCueKind[cue.Kind](state);

         /// <summary>
         /// Swimming left puts the enemy in front of Samus; any other direction puts it far behind.
         /// </summary>
         internal static EnemyStacking SwimmingStacking(HorizontalDirection direction) =>
            direction == HorizontalDirection.Left ? EnemyStacking.InFrontOfSamus : EnemyStacking.FarBehindSamus;

         /// <summary>
         /// Builds the spawn state: Swimming in the start direction, with the matching swim
         /// animation from its start. Angle keeps its default. PreviousYOffset is seeded with the
         /// wave offset at that angle, so the first swim step moves vertically only by the change
         /// in offset rather than by the whole offset.
         /// </summary>
         internal static SkulteraEnemyState InitializeSkultera(SkulteraSpawnSettings settings)
         {
            bool startsLeft = settings.StartDirection == HorizontalDirection.Left;
            SkulteraEnemyState skulteraEnemyState =
               new SkulteraEnemyState(SkulteraAction.Swimming, settings.StartDirection)
                  {
                     Playback =
                        new AnimationPlayback<SkulteraSegment>(
                              SkulteraAnimations.StartingWith(startsLeft ? SkulteraSegment.SwimmingLeft : SkulteraSegment.SwimmingRight),
                              AnimationPlace.StartOfAnimation
                        )
                  };
            skulteraEnemyState.PreviousYOffset = EnemyMath.CircleNegativeSinePixels(skulteraEnemyState.Angle.ToTrigonometryAngle(), settings.Radius);
            return skulteraEnemyState;
         }

         /// <summary>
         /// Swimming runs a movement step in the current heading. Turning does nothing while the
         /// turning animation plays. TurnFinished resumes swimming toward the heading that
         /// BeginSkulteraTurn already reversed.
         /// </summary>
         private IdentityTable<SkulteraAction, Action<SkulteraSpawnSettings, RoomEnemyPlace, SkulteraEnemyState, RoomLevelData>>
            RunSkulteraMainForSkulteraAction =>
            _runSkulteraMainForSkulteraAction ??=
            new IdentityTable<SkulteraAction, Action<SkulteraSpawnSettings, RoomEnemyPlace, SkulteraEnemyState, RoomLevelData>>(
            new Dictionary<SkulteraAction, Action<SkulteraSpawnSettings, RoomEnemyPlace, SkulteraEnemyState, RoomLevelData>>
               {
                  [SkulteraAction.Swimming] = (settings, place, state, level) => SwimSkultera(settings, place, state, level, state.Heading),
                  [SkulteraAction.Turning] = static (_, place, state, level) =>
                     {
                     },
                  [SkulteraAction.TurnFinished] = (_, place, state, level) => FinishSkulteraTurn(place, state, state.Heading)
               });

         private void RunSkulteraMain(SkulteraSpawnSettings skulteraSpawnSettings, RoomEnemyPlace place, SkulteraEnemyState state, RoomLevelData level) =>
            RunSkulteraMainForSkulteraAction[state.Action](skulteraSpawnSettings, place, state, level);

         /// <summary>
         /// One swim step. The horizontal move is tried first. If that terrain call returns true,
         /// the enemy starts turning, and the vertical move, the angle step and the PreviousYOffset
         /// update are all skipped.
         /// </summary>
         private void SwimSkultera(SkulteraSpawnSettings settings, RoomEnemyPlace place, SkulteraEnemyState state, RoomLevelData level,
            HorizontalDirection direction)
         {
            SignedSixteenSixteen velocity = SwimVelocity(settings, direction);
            if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, velocity))
            {
               BeginSkulteraTurn(place, state, direction);
               return;
            }

            int yOffset = EnemyMath.CircleNegativeSinePixels(state.Angle.ToTrigonometryAngle(), settings.Radius);
            // Moving by the change in offset keeps the wave centred on where the enemy already is.
            // For example, a previous offset of 3 and a new offset of 5 give a move of 2 pixels.
            int fallDistance = yOffset - state.PreviousYOffset;
            if (_terrain.MoveEnemyVertically(level, place, SignedSixteenSixteen.FromWholePixels(fallDistance)))
            {
               // Blocked vertically: the turn starts and the angle stays where it is.
               BeginSkulteraTurn(place, state, direction);
            }
            else
            {
               state.AdvanceAngle(settings);
            }

            // Recorded in both vertical cases, so the step after a blocked vertical move measures
            // from this offset.
            state.PreviousYOffset = yOffset;
         }

         /// <summary>
         /// Heading flips at once, so FinishSkulteraTurn later reads the new direction. The turning
         /// segment is named for the new direction: swimming Left plays TurningRight.
         /// </summary>
         internal static void BeginSkulteraTurn(RoomEnemyPlace place, SkulteraEnemyState state, HorizontalDirection swimming)
         {
            state.Action = SkulteraAction.Turning;
            state.Heading = swimming == HorizontalDirection.Left ? HorizontalDirection.Right : HorizontalDirection.Left;
            state.Playback = EnemyAnimationPlayback.Start(
               place,
               SkulteraAnimations.StartingWith(swimming == HorizontalDirection.Left ? SkulteraSegment.TurningRight : SkulteraSegment.TurningLeft));
         }

         /// <summary>
         /// The spawn speed, signed toward the given direction.
         /// </summary>
         internal static SignedSixteenSixteen SwimVelocity(SkulteraSpawnSettings skulteraSpawnSettings, HorizontalDirection direction) =>
            TowardDirection.Toward(skulteraSpawnSettings.Speed, direction);

         /// <summary>
         /// Called with the already flipped heading. It sets the stacking for that heading and
         /// restarts the swim animation that faces it.
         /// </summary>
         private static void FinishSkulteraTurn(RoomEnemyPlace place, SkulteraEnemyState state, HorizontalDirection direction)
         {
            state.Action = SkulteraAction.Swimming;
            place.Stacking = SwimmingStacking(direction);
            state.Playback = EnemyAnimationPlayback.Start(
               place,
               SkulteraAnimations.StartingWith(direction == HorizontalDirection.Right ? SkulteraSegment.SwimmingRight : SkulteraSegment.SwimmingLeft));
         }

         /// <summary>
         /// AI tick entry point. It takes the level from the frame and runs the action table.
         /// </summary>
         internal void RunSkulteraMainAi(SkulteraSpawnSettings skulteraSpawnSettings, RoomEnemyPlace place, SkulteraEnemyState skulteraEnemyState,
            IEnemyAiFrame frame)
         {
#pragma warning disable CS0618
            RunSkulteraMain(skulteraSpawnSettings, place, skulteraEnemyState, frame.Level);
#pragma warning restore CS0618
         }

         /// <summary>
         /// Steps the playback stored on the state, writes the new playback back, and applies each
         /// cue reached through ApplySkulteraCue. The cue handler returns null for every cue.
         /// </summary>
         internal static void AdvanceSkulteraTypedAnimation(RoomEnemyPlace place, SkulteraEnemyState skulteraEnemyState) =>
            EnemyAnimationPlayback.Advance<SkulteraEnemyState, SkulteraSegment, SkulteraCue>(place, skulteraEnemyState, SkulteraAnimations.Segments, state => state.Playback,
               (state, playback) => state.Playback = playback,
               (state, cue) =>
                  {
                     ApplySkulteraCue(state, cue);
                     return null;
                  });

#region State graph

         private void WriteStateRestoreOrder(IStateGraphWriter writer) =>
            WriteOwnState(writer);

         /// <summary>
         /// Writes two fields in the order the reader constructor reads them, so a change on one
         /// side needs the same change on the other.
         /// </summary>
         private void WriteOwnState(IStateGraphWriter writer)
         {
            writer.Fields(2);
            writer.Field(DefinitionsStateField);
            writer.Write(Definitions);
            writer.Field(TerrainStateField);
            writer.Write(_terrain);
         }

         /// <summary>
         /// Reports Definitions and _terrain as child nodes.
         /// </summary>
         private void VisitState(IStateGraphVisitor visitor)
         {
            visitor.Child(DefinitionsStateField, Definitions);
            visitor.Child(TerrainStateField, _terrain);
         }

         void IStateGraphNode.Describe(IStateGraphRegistry __registry) =>
            __StateRegister(__registry);

         /// <summary>
         /// Begin returning false means this type is already registered, and the rest is skipped.
         /// Otherwise the method registers the node, then the definition-id enum and its sequence,
         /// the cue-kind enum and the cue table type.
         /// </summary>
         internal static void __StateRegister(IStateGraphRegistry registry)
         {
            if (!registry.Begin(typeof(SkulteraBehavior)))
               return;
            registry.Node<SkulteraBehavior>(new StateGraphName("SuperMetroid.Core.Enemies.Skultera.SkulteraBehavior"),
               static (writer, value) => value.WriteStateRestoreOrder(writer),
               static reader => new SkulteraBehavior(reader, default(StateGraphRestore)),
               static (value, visitor) => value.VisitState(visitor),
               null);
            registry.Enum<EnemyDefinitionId>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyDefinitionId"), false);
            registry.Sequence<EnemyDefinitionId>();
            registry.Enum<SkulteraCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Skultera.SkulteraCueKind"), false);
            IdentityTable<SkulteraCueKind, Action<SkulteraEnemyState>>.__StateRegister(registry);
         }

#endregion
   }
