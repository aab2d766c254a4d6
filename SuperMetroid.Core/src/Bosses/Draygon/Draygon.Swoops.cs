namespace SuperMetroid.Core.Bosses.Draygon;

using System.CodeDom.Compiler;
using System.Collections.Immutable;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

/// <summary>Draygon's swoop constants and precomputed Y path.</summary>
static partial class DraygonSwoopDefinitions
{
   /// <summary>Shot acceleration added per swoop update.</summary>
   internal static readonly SignedEightEight InitialAcceleration = SignedEightEight.FromPixelFraction(3, 32);

   /// <summary>Acceleration added after Draygon has shot.</summary>
   internal static readonly SignedEightEight ShotAccelerationStep = SignedEightEight.FromPixelFraction(1, 32);

   /// <summary>Largest per-axis acceleration magnitude.</summary>
   internal static readonly SignedEightEight AccelerationLimit = SignedEightEight.FromPixelFraction(5, 8);

   /// <summary>Fixed approach speed while standing to spit goop.</summary>
   internal static readonly SignedSixteenSixteen GoopApproachSpeed = SignedSixteenSixteen.FromWholePixels(1);

   /// <summary>Arms switch to their idle placement 26 updates before apex.</summary>
   internal const int ArmsReachUpdatesFromBottom = 26;

   [GeneratedCode("StateGraph", "1")]
   internal static void __StateRegister(IStateGraphRegistry __registry)
   {
      if (!__registry.Begin(typeof(DraygonSwoopDefinitions))) return;
      __registry.Name(typeof(DraygonSwoopDefinitions), new StateGraphName("SuperMetroid.Core.Bosses.Draygon.DraygonSwoopDefinitions"));
   }
}

/// <summary>Precomputed integer height sequence for one side of a swoop.</summary>
sealed partial class DraygonSwoopPath : IStateGraphNode
{
   readonly ImmutableArray<int> _heights;

   /// <summary>Initializes a swoop path with at least one height entry.</summary>
   /// <param name="heights">Immutable height table.</param>
   /// <param name="startHeight">Height to return to after the final entry.</param>
   /// <exception cref="ArgumentException"><paramref name="heights"/> is empty.</exception>
   internal DraygonSwoopPath(ImmutableArray<int> heights, int startHeight)
   {
      if (heights.IsDefaultOrEmpty)
      {
         throw new ArgumentException("A swoop path climbs through at least one height.", nameof(heights));
      }
      _heights = heights;
      StartHeight = startHeight;
   }

   /// <summary>Number of heights Draygon climbs through.</summary>
   internal int EntryCount => _heights.Length;

   /// <summary>Height to restore after the countdown reaches zero.</summary>
   internal int StartHeight { get; }

   /// <summary>Return the height used when the swoop entry still has time remaining.</summary>
   /// <param name="entry">Zero-based countdown entry.</param>
   internal int HeightAt(int entry)
   {
      return Ensure.BetweenInclusive(0, _heights.Length, entry, nameof(entry)) == _heights.Length ? StartHeight : _heights[entry];
   }
}

/// <summary>The four vertical swoop passes.</summary>
sealed partial class DraygonSwoops : IStateGraphNode
{
   readonly EnemyRoomBinding _room;
   readonly DraygonTurrets _turrets;
   readonly DraygonMovement _movement;

   internal DraygonSwoops(EnemyRoomBinding room, DraygonTurrets turrets, DraygonMovement movement)
   {
      _room = room;
      _turrets = turrets;
      _movement = movement;
   }

   /// <summary>Queue the right swoop path and prepare Draygon to face right.</summary>
   internal void SetupDraygonRightSwoop(DraygonEnemyState state, SamusState samus, int frameCounter)
   {
      _turrets.ObserveDraygonTurretCadence(samus, frameCounter);
      state.Step = DraygonPhaseSteps.SwoopDescending(BuildDraygonSwoopYPositions(state, samus));
      state.BodyPart.StartAnimation(DraygonSegment.BodyFacingRightReset);
      state.Facing = HorizontalDirection.Right;
   }

   /// <summary>PLM $B4BD: generate the integer Y path from the logged acceleration sums.</summary>
   internal static DraygonSwoopPath BuildDraygonSwoopYPositions(DraygonEnemyState state, SamusState samus)
   {
      int candidate = 384;
      SignedEightEight acceleration = SignedEightEight.Zero;
      ImmutableArray<int>.Builder heights = ImmutableArray.CreateBuilder<int>();
      while (true)
      {
         acceleration = acceleration + state.SwoopAcceleration;
         int next = OffRoomPlaces.Place(candidate - acceleration.WholePixels);
         if (DistanceAcrossRoomEdge.LiesBefore(next, state.LeftSideReset.Y)) break;
         candidate = next;
         heights.Add(next);
      }

      DraygonSwoopPath path = new DraygonSwoopPath(
         heights.ToImmutable(),
         state.Body.Position.Y.Whole);
      int entryCount = path.EntryCount;
      int distance = DistanceAcrossRoomEdge.Between(state.LeftSideReset.X, samus.Position.X.Whole);
      SetDraygonSwoopVelocity(state, distance, entryCount, HorizontalDirection.Right);
      state.SwoopHalf = UpdateCountdown.Lasting(entryCount);
      return path;
   }

   /// <summary>PLM $B52F: descend one remaining altitude and start Arms flying at the pre-apex threshold.</summary>
   internal void DescendDraygonSwoop(
      DraygonEnemyState state, SamusState samus, int frameCounter, DraygonBehavior.DraygonSwoopSide side, DraygonSwoopPath path)
   {
      _turrets.ObserveDraygonTurretCadence(samus, frameCounter);
      _movement.SpawnPeriodicDraygonBreathBubble(state);
      RoomEnemyPlace body = state.Body;
      int entry = state.SwoopHalf.UpdatesLeft;
      if (entry == DraygonSwoopDefinitions.ArmsReachUpdatesFromBottom) state.ArmsPart.StartAnimation(side.ArmsNearApex);
      body.Position = body.Position.WithWholeY(path.HeightAt(entry));
      if (state.SwoopHalf.Count())
      {
         state.Step = DraygonPhaseSteps.SwoopApex(path);
         return;
      }
      DraygonMovement.MoveDraygonHorizontally(state);
   }

   /// <summary>PLM converts the apex countdown into the climbing half.</summary>
   internal void CrossDraygonSwoopApex(DraygonEnemyState state, SamusState samus, int frameCounter, DraygonSwoopPath path)
   {
      if (state.PassDirection == HorizontalDirection.Right) CrossDraygonRightSwoopApex(state, samus, frameCounter, path);
      else CrossDraygonLeftSwoopApex(state, samus, frameCounter, path);
   }

   void CrossDraygonRightSwoopApex(DraygonEnemyState state, SamusState samus, int frameCounter, DraygonSwoopPath path)
   {
      _turrets.ObserveDraygonTurretCadence(samus, frameCounter);
      RoomEnemyPlace body = state.Body;
      int entryCount = path.EntryCount;
      int distance = 672 - body.Position.X.Whole;
      SetDraygonSwoopVelocity(state, distance, entryCount, HorizontalDirection.Right);
      state.SwoopHalf = UpdateCountdown.Lasting(entryCount);
      state.Step = DraygonPhaseSteps.SwoopAscending(path);
   }

   /// <summary>PLM $B5C2: same as descent, but reset Arms to the idle animation after reaching their threshold.</summary>
   internal void AscendDraygonSwoop(
      DraygonEnemyState state, SamusState samus, int frameCounter, DraygonBehavior.DraygonSwoopSide side, DraygonSwoopPath path)
   {
      _turrets.ObserveDraygonTurretCadence(samus, frameCounter);
      if (side.Direction != HorizontalDirection.Right) _movement.SpawnPeriodicDraygonBreathBubble(state);
      RoomEnemyPlace body = state.Body;
      int entry = state.SwoopHalf.Age;
      if (entry == DraygonSwoopDefinitions.ArmsReachUpdatesFromBottom) state.ArmsPart.StartAnimation(side.ArmsIdle);
      body.Position = body.Position.WithWholeY(path.HeightAt(entry));
      if (!state.SwoopHalf.Count())
      {
         DraygonMovement.MoveDraygonHorizontally(state);
         return;
      }

      if (side.Direction == HorizontalDirection.Right)
      {
         int left = _room.Random.Read();
         state.Step = DraygonRandomDefinitions.SwoopsRatherThanSpitsGoop.IsTakenBy(left)
            ? DraygonPhaseSteps.LeftSwoopSetup(path)
            : DraygonPhaseSteps.GoopSetup(DraygonPhaseSteps.RightSwoopSetup());
         state.PassDirection = HorizontalDirection.Left;
         return;
      }
      int right = _room.Random.Read();
      body.Position = body.Position.WithWholeX(state.LeftSideReset.X);
      if (DraygonRandomDefinitions.SwoopsRatherThanSpitsGoop.IsTakenBy(right))
      {
         body.Position = body.Position.WithWholeY(state.LeftSideReset.Y);
         state.Step = DraygonPhaseSteps.RightSwoopSetup();
      }
      else
      {
         state.Step = DraygonPhaseSteps.GoopSetup(DraygonPhaseSteps.LeftSwoopSetup(path));
      }
      state.PassDirection = HorizontalDirection.Right;
   }

   /// <summary>Queue the left swoop and prepare the reflected reset animation.</summary>
   internal void SetupDraygonLeftSwoop(DraygonEnemyState state, SamusState samus, int frameCounter, DraygonSwoopPath path)
   {
      _turrets.ObserveDraygonTurretCadence(samus, frameCounter);
      int entryCount = path.EntryCount;
      int distance = DistanceAcrossRoomEdge.Between(state.RightSideResetX, samus.Position.X.Whole);
      SetDraygonSwoopVelocity(state, distance, entryCount, HorizontalDirection.Left);
      state.Step = DraygonPhaseSteps.SwoopDescending(path);
      state.BodyPart.StartAnimation(DraygonSegment.BodyFacingLeftReset);
      state.Facing = HorizontalDirection.Left;
      state.SwoopHalf = UpdateCountdown.Lasting(entryCount);
   }

   void CrossDraygonLeftSwoopApex(DraygonEnemyState state, SamusState samus, int frameCounter, DraygonSwoopPath path)
   {
      _turrets.ObserveDraygonTurretCadence(samus, frameCounter);
      RoomEnemyPlace body = state.Body;
      int entryCount = path.EntryCount;
      int distance = DistanceAcrossRoomEdge.Apart(body.Position.X.Whole, state.LeftSideReset.X);
      SetDraygonSwoopVelocity(state, distance, entryCount, HorizontalDirection.Left);
      state.SwoopHalf = UpdateCountdown.Lasting(entryCount);
      state.Step = DraygonPhaseSteps.SwoopAscending(path);
   }

   static void SetDraygonSwoopVelocity(
      DraygonEnemyState state, int distance, int frameCount, HorizontalDirection direction)
   {
      state.SwoopVelocity = SignedSixteenSixteen.Covering(distance, frameCount).Toward(direction);
   }

   /// <summary>PLM $B63A: climb four pixels each update while first segment is on-room.</summary>
   internal void FlyDraygonStraightUp(DraygonEnemyState state, SamusState samus, int frameCounter)
   {
      _turrets.ObserveDraygonTurretCadence(samus, frameCounter);
      RoomEnemyPlace body = state.Body;
      body.Position = OffRoomPlaces.WithWholeY(body.Position, body.Position.Y.Whole - 4);
      if (!OffRoomPlaces.LiesBeforeRoom(body.Position.Y.Whole)) return;

      body.Contact = body.Contact.Without(EnemyContact.IgnoresSamus);
      state.Step = DraygonPhaseSteps.RightSwoopSetup();
      state.PassDirection = HorizontalDirection.Right;
      body.Position = body.Position.WithWhole(state.LeftSideReset);
   }
}
