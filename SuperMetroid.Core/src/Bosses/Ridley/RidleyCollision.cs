/*
 * Supplies Ridley's auxiliary collision: a test for whether he lies outside the camera's
 * interaction window, and a per-frame list of hitbox components. The component lists are built
 * once, during static initialization, for every frame in RidleyCollisionDefinitions.BodyFrames.
 * The forward frame gets a single component, and side-facing frames get four components whose
 * origins are mirrored when Ridley faces right. ComponentsAt then looks up a frame in that table.
 * State-graph registration exposes the table and the builder method by name.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>Auxiliary shapes around Ridley's existing movement and life gates.</summary>
internal static partial class RidleyCollision
{
  /// <summary>
  /// The position is first turned into a signed offset, then shifted by the margin and moved into
  /// camera space; when signed X plus the margin equals camera X, displayed X is 0, the first
  /// column inside. Any coordinate at or beyond the window size counts as outside.
  /// </summary>
  internal static bool IsOutsideInteractionWindow(
    Position16<RoomPixels> position,
    Position16<RoomPixels> camera)
  {
    Offset16<RoomPixels> signed = RidleyFlight.SignedPlace(position);
    int displayedX = signed.X + RidleyCollisionDefinitions.InteractionWindowMargin.X - camera.X;
    int displayedY = signed.Y + RidleyCollisionDefinitions.InteractionWindowMargin.Y - camera.Y;
    // Negative Ridley placement is intentionally hidden rather than wrapped by the 16-bit word.
    return signed.X < 0
      || signed.Y < 0
      || displayedX < 0
      || displayedY < 0
      || displayedX >= RidleyCollisionDefinitions.InteractionWindowSize.X
      || displayedY >= RidleyCollisionDefinitions.InteractionWindowSize.Y;
  }

  /// <summary>
  /// Built during type initialization, so a frame in BodyFrames that ComponentsOf rejects, or a
  /// duplicate frame, fails the type's static initialization rather than a later lookup.
  /// </summary>
  private static readonly Dictionary<EnemyFrameId, ImmutableArray<RidleyCollisionComponent>> FrameComponents =
    RidleyCollisionDefinitions.BodyFrames.ToDictionary(
      static frame => frame,
      ComponentsOf);

  private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(RidleyCollision));

  /// <summary>
  /// Origins in the definitions are given for a left-facing body. A right-facing frame mirrors each
  /// origin on X and switches to the right-hand and right-torso hitbox sets, while the legs and
  /// head always come from the frame's own geometry entry.
  /// </summary>
  private static ImmutableArray<RidleyCollisionComponent> ComponentsOf(EnemyFrameId frame)
  {
    if (frame == EnemyFrameId.RidleyBodyForward)
    {
      return ImmutableArray.Create(
        new RidleyCollisionComponent(
          new Offset16<RoomPixels>(0, -6),
          RidleyCollisionDefinitions.Forward));
    }
    // Any frame that is neither forward nor in the side-facing table is treated as a definition
    // error.
    if (!RidleyCollisionDefinitions.SideFacing.TryGetValue(frame, out RidleySideBodyCollision geometry))
      throw new InvalidOperationException($"{frame} is no side-facing Ridley body frame.");

    bool right = geometry.Facing == HorizontalDirection.Right;
    return ImmutableArray.Create(
      Component(RidleyCollisionDefinitions.LeftLegsOrigin, geometry.Legs),
      Component(
        RidleyCollisionDefinitions.LeftHandOrigin,
        right
          ? RidleyCollisionDefinitions.RightHand
          : RidleyCollisionDefinitions.LeftHand),
      Component(
        RidleyCollisionDefinitions.LeftTorsoOrigin,
        right
          ? RidleyCollisionDefinitions.RightTorso
          : RidleyCollisionDefinitions.LeftTorso),
      Component(RidleyCollisionDefinitions.LeftHeadOrigin, geometry.Head));

    // Captures right, so all four components in one frame are mirrored the same way.
    RidleyCollisionComponent Component(
      Offset16<RoomPixels> leftOrigin,
      EnemyHitboxRectangle[] hitboxes)
      => new(right ? leftOrigin.MirroredX() : leftOrigin, hitboxes);
  }

  /// <summary>
  /// A null frame means no body frame is shown and yields an empty list. A frame missing from the
  /// table throws InvalidDataException rather than returning no collision.
  /// </summary>
  internal static ImmutableArray<RidleyCollisionComponent> ComponentsAt(EnemyFrameId? frame)
  {
    if (frame is null)
      return [];
    if (!FrameComponents.TryGetValue(frame.Value, out ImmutableArray<RidleyCollisionComponent> components))
      throw new InvalidDataException($"Ridley frame {frame} has no collision.");
    return components;
  }
  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    if (!__registry.Begin(typeof(RidleyCollision)))
      return;
    __registry.Name(typeof(RidleyCollision), new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyCollision"));
    __registry.Enum<EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"));
    __registry.ImmutableArray<RidleyCollisionComponent>();
    __registry.Dictionary<EnemyFrameId, ImmutableArray<RidleyCollisionComponent>>();
    // Names ComponentsOf by its signature so that a delegate to it can be resolved; the resolver
    // returns the method only for a null target, which fits a static method.
    __registry.Method<Func<EnemyFrameId, ImmutableArray<RidleyCollisionComponent>>>("SuperMetroid.Core.Bosses.Ridley.RidleyCollision::ComponentsOf(SuperMetroid.Core.Enemies.Artwork.EnemyFrameId)", target => target is null ? ComponentsOf : null);
    __registry.Enum<EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"));
    __registry.ImmutableArray<RidleyCollisionComponent>();
    __registry.Dictionary<EnemyFrameId, ImmutableArray<RidleyCollisionComponent>>();
    // Exposes the precomputed FrameComponents table to the catalog through a getter that returns
    // the existing dictionary.
    __registry.Catalog(typeof(RidleyCollision), new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyCollision"),
      new StateGraphCatalogMember("FrameComponents", static () => FrameComponents));
  }
}
