/*
 * Holds the mutable per-enemy Skultera state that SkulteraBehavior reads and changes each tick:
 * the animation playback, the current action, the heading, the wave angle and the last wave
 * offset. Setters are internal, so only code in this assembly changes it. The five fields are
 * written and read back in one fixed order for the state graph. AdvanceAngle steps the wave angle
 * in a direction tied to the heading.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Skultera;

public sealed partial class SkulteraEnemyState : IStateGraphNode
   {
      /// <summary>
      /// These field names are shared by WriteOwnState and the reader constructor, so renaming one
      /// breaks restoring saved state.
      /// </summary>
      private static readonly StateGraphField PlaybackStateField =
         new StateGraphField("SuperMetroid.Core.Enemies.Skultera.SkulteraEnemyState", "Playback");
      private static readonly StateGraphField ActionStateField =
         new StateGraphField("SuperMetroid.Core.Enemies.Skultera.SkulteraEnemyState", "Action");
      private static readonly StateGraphField HeadingStateField =
         new StateGraphField("SuperMetroid.Core.Enemies.Skultera.SkulteraEnemyState", "Heading");
      private static readonly StateGraphField AngleStateField =
         new StateGraphField("SuperMetroid.Core.Enemies.Skultera.SkulteraEnemyState", "Angle");
      private static readonly StateGraphField PreviousYOffsetStateField =
         new StateGraphField("SuperMetroid.Core.Enemies.Skultera.SkulteraEnemyState", "PreviousYOffset");

      /// <summary>
      /// Playback, Angle and PreviousYOffset keep their defaults here. InitializeSkultera sets
      /// Playback and PreviousYOffset right after construction.
      /// </summary>
      internal SkulteraEnemyState(SkulteraAction action, HorizontalDirection heading)
         {
            Action = action;
            Heading = heading;
         }

      /// <summary>
      /// Reads the five fields in the order WriteOwnState writes them: Playback, Action, Heading,
      /// Angle, PreviousYOffset.
      /// </summary>
      [SetsRequiredMembers]
      private SkulteraEnemyState(IStateGraphReader reader, StateGraphRestore restore)
         {
            reader.Created(this);
            reader.Fields(5);
            reader.Field(PlaybackStateField);
            Playback = reader.Read<AnimationPlayback<SkulteraSegment>>();
            reader.Field(ActionStateField);
            Action = reader.ReadEnum<SkulteraAction>();
            reader.Field(HeadingStateField);
            Heading = reader.ReadEnum<HorizontalDirection>();
            reader.Field(AngleStateField);
            Angle = reader.Read<RotationAngle>();
            reader.Field(PreviousYOffsetStateField);
            PreviousYOffset = reader.ReadScalar<int>();
         }

      internal AnimationPlayback<SkulteraSegment> Playback { get; set; }
      public SkulteraAction Action { get; internal set; }
      public HorizontalDirection Heading { get; internal set; }
      public RotationAngle Angle { get; internal set; }
      /// <summary>
      /// Wave offset in pixels from the last swim step. SwimSkultera moves vertically by the
      /// difference from this value.
      /// </summary>
      public int PreviousYOffset { get; internal set; }

      void IStateGraphNode.Describe(IStateGraphRegistry __registry) =>
         __StateRegister(__registry);

      /// <summary>
      /// Registers this type once per registry. It also registers the segment enum, the playback
      /// type and the action and direction enums this state writes.
      /// </summary>
      internal static void __StateRegister(IStateGraphRegistry registry)
      {
         if (!registry.Begin(typeof(SkulteraEnemyState)))
            return;
         registry.Node<SkulteraEnemyState>(new StateGraphName("SuperMetroid.Core.Enemies.Skultera.SkulteraEnemyState"),
            static (writer, value) => value.WriteStateRestoreOrder(writer),
            static reader => new SkulteraEnemyState(reader, default(StateGraphRestore)),
            static (value, visitor) => value.VisitState(visitor),
            null);
         registry.Enum<SkulteraSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Skultera.SkulteraSegment"), false);
         AnimationPlayback<SkulteraSegment>.__StateRegister(registry);
         registry.Enum<SkulteraAction>(new StateGraphName("SuperMetroid.Core.Enemies.Skultera.SkulteraAction"), false);
         registry.Enum<HorizontalDirection>(new StateGraphName("SuperMetroid.Core.Spatial.HorizontalDirection"), false);
      }

      private void WriteStateRestoreOrder(IStateGraphWriter writer) =>
         WriteOwnState(writer);

      private void WriteOwnState(IStateGraphWriter writer)
      {
         writer.Fields(5);
         writer.Field(PlaybackStateField);
         writer.WriteValue(Playback);
         writer.Field(ActionStateField);
         writer.WriteEnum(Action);
         writer.Field(HeadingStateField);
         writer.WriteEnum(Heading);
         writer.Field(AngleStateField);
         writer.WriteValue(Angle);
         writer.Field(PreviousYOffsetStateField);
         writer.WriteScalar(PreviousYOffset);
      }

      /// <summary>
      /// Only Playback is reported as a child; Action, Heading, Angle and PreviousYOffset are
      /// written but not visited.
      /// </summary>
      private void VisitState(IStateGraphVisitor visitor) =>
         visitor.Child(PlaybackStateField, Playback);

      /// <summary>
      /// Runs the wave forward while the heading matches the start direction, and backward after a
      /// turn. With a step of 4, the angle goes 0, 4, 8 while heading out and 8, 4, 0 after turning
      /// back, so the enemy retraces the same curve.
      /// </summary>
      internal void AdvanceAngle(SkulteraSpawnSettings settings)
         {
            if (Heading == Ensure.NotNull(settings, nameof(settings)).StartDirection)
               Angle += settings.AngleStep;
            else
               Angle -= settings.AngleStep;
         }
   }
