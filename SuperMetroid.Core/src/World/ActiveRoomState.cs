/*
 * Tracks the room that is being entered or is already loaded, switching between a pending
 * construction and a committed scope. BeginConstruction opens one construction at a time, and
 * Adopt commits the finished scope, clears the construction and counts the load. Every room
 * accessor goes through View, which prefers the construction in progress over the last committed
 * scope. So during a load, callers read the incoming room's door, camera and level data while the
 * previous scope is still stored.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.World.RoomStates;
using System;

namespace SuperMetroid.Core.World;

/// <summary>
/// State owner for <see cref="CurrentRoom"/>: the entered room, <see cref="RoomScope">room
/// scope</see>, first <see cref="ScrollBoundaryCamera">scroll-boundary camera</see>, and
/// temporary door <see cref="ScreenLayers">shown layers</see>.
/// </summary>
internal sealed partial class ActiveRoomState : IStateGraphNode {
   internal ScreenLayers? DoorTransitionShownLayers { get; set; }
   internal RoomDoorBackground? DoorSourceBackground { get; set; }

   internal RoomScope? Scope { get; private set; }
   internal int RoomsLoaded { get; private set; }
   internal RoomScopeConstruction? Construction { get; private set; }

   /// <summary>Ordered room-owned mains and fixed-role replacements for this room slot.</summary>
   public RoomMainHandOvers RoomMainHandOvers { get; } = new();

   /// <summary>Room-to-room handoff state.</summary>
   public RoomHandOver HandOver { get; } = new();

   internal RoomScopeConstruction BeginConstruction(
      DoorDefinition          door,
      SelectedRoom            room,
      LoadedRoomAssets        assets,
      RoomEntry               entry,
      ScrollBoundaryCamera    camera,
      SamusBombProjectileSystem bombProjectiles
   ) {
      // A second call before Adopt throws rather than replacing the pending construction.
      if( Construction != null ) { throw new InvalidOperationException( "A room load is already building its scope." ); }

      // Each construction receives this object's single RoomMainHandOvers instance, so the same
      // handover list is shared across successive loads.
      RoomScopeConstruction construction = new( door, room, assets, entry, camera, bombProjectiles, RoomMainHandOvers );
      Construction = construction;
      return construction;
   }

   internal RoomScope Adopt( RoomScope scope ) {
      Scope = Ensure.NotNull( scope, nameof( scope ) );
      // Counts adoptions: after two completed loads this is 2.
      RoomsLoaded++;
      // Clearing the construction only after Scope is set makes View switch straight from the
      // construction to the new scope.
      Construction = null;
      return scope;
   }

   /// <summary>
   /// Either back side of the room lifetime.
   /// </summary>
   internal T? View<T>(
      Func<RoomScopeConstruction, T> building,
      Func<RoomScope,             T> loaded
   ) where T : class {
      // Construction is read once so the null check and the callback see the same object.
      RoomScopeConstruction? pending = Construction;
      if( pending == null ) {
         RoomScope? committed = Scope;
         // This yields null only before any construction has been started or any scope adopted.
         return committed == null ? null : loaded( committed );
      }
      // A pending construction wins even when an older scope is committed.
      return building( pending );
   }

   /// <inheritdoc cref="RoomScopeConstruction.Room"/>
   public SelectedRoom ActiveRoom => View(
      construction => construction.Room,
      scope => scope.Room
   )!;

   /// <inheritdoc cref="RoomScopeConstruction.Door"/>
   public DoorDefinition ActiveDoor => View(
      construction => construction.Door,
      scope => scope.Door
   )!;

   /// <inheritdoc cref="RoomScopeConstruction.Camera"/>
   public ScrollBoundaryCamera Camera => View(
      construction => construction.Camera,
      scope => scope.Camera
   )!;

   /// <inheritdoc cref="RoomScopeConstruction.LevelData"/>
   public RoomLevelData LevelData => View(
      construction => construction.LevelData,
      scope => scope.LevelData
   )!;

   /// <summary>
   /// Like the public accessors, this assumes a construction or scope exists; the null-forgiving
   /// operator adds no runtime check.
   /// </summary>
   internal SamusBombProjectileSystem BombProjectiles => View(
      construction => construction.BombProjectiles,
      scope => scope.BombProjectiles
   )!;
}
