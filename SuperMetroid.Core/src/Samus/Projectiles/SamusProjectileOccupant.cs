/*
 * Represents one live Samus shot as a mutable object. It holds its owning SamusProjectile, type,
 * damage, direction, position, velocity and radius, plus optional parts the simulation attaches:
 * an animation player, sprite id, trail countdown, per-update behavior with its kind state, and a
 * beam fuse countdown. Spend and FlyOn toggle IsSpent. The rest saves and restores this through
 * the state graph: a writer emits fifteen fields in fixed order, a private constructor reads them
 * back in that order, and a visitor walks the node-valued fields.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;



/// <summary>One live shot — value-like payload plus optional sim behaviors.</summary>
public sealed partial class SamusProjectileOccupant : IStateGraphNode
{
   /// <summary>
   /// Backing field for Damage; only the Damage setter writes it, so it holds whatever
   /// Ensure.BetweenInclusive(1, int.MaxValue) returned for the last assignment.
   /// </summary>
   private int damage;



   /// <summary>
   /// Internal, so shots are created only inside this assembly. Damage is assigned through its
   /// property, so the constructor argument gets the same range check as later writes. Animation,
   /// Sprite, Trail, Behavior and KindState start null, IsSpent starts false, and BeamFuse starts
   /// as an ended countdown.
   /// </summary>
   internal SamusProjectileOccupant(
      SamusProjectile projectile,
      SamusProjectileType type,
      int damage,
      FixedPosition<RoomPixels> position)
   {
      Projectile = Ensure.NotNull(projectile);
      Type = type;
      Damage = damage;
      Position = position;
   }



   /// <summary>
   /// Fixed for the life of the occupant: set once by either constructor and never reassigned.
   /// </summary>
   public SamusProjectile Projectile { get; }

   /// <summary>
   /// Type can change after creation; HasEnemyCollisionPayload is recomputed from it on every read,
   /// so it follows such a change.
   /// </summary>
   public SamusProjectileType Type { get; internal set; }

   public int Damage
   {
      get => damage;
      internal set => damage = Ensure.BetweenInclusive(1, int.MaxValue, value);
   }

   /// <summary>
   /// The Install overloads keep this paired with Behavior: the generic one stores the state it
   /// bound into the behavior, the other sets it to null.
   /// </summary>
   internal SamusShotKindState? KindState { get; private set; }

   /// <summary>True for beam and missile shots.</summary>
   public bool HasEnemyCollisionPayload => this.Type.Family.IsBeamOrMissile;

   public SamusBeamCombination PicturedBeams { get; internal set; }

   public SamusProjectileDirection Direction { get; internal set; }

   /// <summary>
   /// Starts false; Spend sets it and FlyOn clears it again, so a spent shot can be put back into
   /// flight.
   /// </summary>
   public bool IsSpent { get; private set; }

   internal void Spend() => this.IsSpent = true;

   internal void FlyOn() => this.IsSpent = false;

   public FixedPosition<RoomPixels> Position { get; internal set; }

   public PixelVelocity<RoomPixels> Velocity { get; internal set; }

   public Extent16<RoomPixels> Radius { get; internal set; }



   /// <summary>
   /// Null for shots without animation; Playback and IsAnimated are derived from it on each read,
   /// so setting it to null turns both off.
   /// </summary>
   internal AnimationPlayer<SamusProjectileSegment, SamusProjectileFrameId, NoAnimationCue>? Animation { get; set; }

   internal AnimationPlayback<SamusProjectileSegment>? Playback => this.Animation?.Playback;

   public ProjectileSpriteId? Sprite { get; internal set; }

   public bool IsAnimated => this.Animation != null;



   /// <summary>Countdown to next trail puff.</summary>
   internal UpdateCountdown? Trail { get; set; }

   /// <summary>
   /// Returns true only when a Trail exists and its Count() call reports true, and in that case
   /// restarts the countdown with interval before returning. A shot with no Trail simply returns
   /// false. The interval check (at least 1) runs only on this firing path, so interval 3 hands 3
   /// to Restart each time Count reports true.
   /// </summary>
   internal bool CountsDownToTrail(int interval)
   {
      // Read into a local so the null check and the later Count and Restart calls act on the same
      // instance.
      var trail = this.Trail;
      if (trail == null || !trail.Count())
      {
         return false;
      }
      trail.Restart(Ensure.BetweenInclusive(1, int.MaxValue, interval));
      return true;
   }



   /// <summary>Per-update movement / lifetime.</summary>
   internal SamusShotBehavior? Behavior { get; set; }

   /// <summary>
   /// Both arguments pass Ensure.NotNull before anything is assigned. The kind state is bound into
   /// the behavior through BoundTo, and BoundTo's result becomes Behavior. The same state object is
   /// then stored in KindState, so the two stay paired.
   /// </summary>
   internal void Install<TState>(SamusStatefulShotBehavior<TState> behavior, TState kindState)
      where TState : SamusShotKindState
   {
      Behavior = Ensure.NotNull(behavior).BoundTo(Ensure.NotNull(kindState));
      KindState = kindState;
   }

   /// <summary>
   /// Installs a behavior with no kind state and clears KindState, so state from an earlier
   /// stateful install does not stay attached.
   /// </summary>
   internal void Install(SamusShotBehavior behavior)
   {
      Behavior = Ensure.NotNull(behavior);
      KindState = null;
   }


   /// <summary>Countdown to beam-vs-enemy resolve.</summary>
   internal UpdateCountdown? BeamFuse { get; set; } = UpdateCountdown.Ended();

   /// <summary>
   /// Entry point the registered writer calls when saving; it delegates to the own-field writer.
   /// </summary>
   private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant(IStateGraphWriter __writer)
   {
      this.__StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant(__writer);
   }

   /// <summary>
   /// Declares 15 fields, then writes each one after its descriptor, in order 0 to 14. The restore
   /// constructor reads them in exactly this order. Adding, removing or reordering a field
   /// therefore means changing the count, this writer, the constructor and the descriptor list
   /// together, and the visitor too for node-valued fields. Values use WriteValue, enums use
   /// WriteEnum, and int and bool use WriteScalar.
   /// </summary>
   private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant(IStateGraphWriter __writer)
   {
      __writer.Fields(15);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_0); __writer.Write(this.Projectile);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_1); __writer.WriteValue<global::SuperMetroid.Core.Progression.SamusProjectileType>(this.Type);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_2); __writer.WriteScalar(this.Damage);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_3); __writer.Write(this.KindState);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_4); __writer.WriteEnum(this.PicturedBeams);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_5); __writer.WriteEnum(this.Direction);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_6); __writer.WriteScalar((bool)this.IsSpent);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_7); __writer.WriteValue<global::SuperMetroid.Core.Spatial.FixedPosition<global::SuperMetroid.Core.Spatial.RoomPixels>>(this.Position);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_8); __writer.WriteValue<global::SuperMetroid.Core.Spatial.PixelVelocity<global::SuperMetroid.Core.Spatial.RoomPixels>>(this.Velocity);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_9); __writer.WriteValue<global::SuperMetroid.Core.Spatial.Extent16<global::SuperMetroid.Core.Spatial.RoomPixels>>(this.Radius);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_10); __writer.Write(this.Animation);
      // Sprite is a nullable value, so casting it to object? boxes it and sends it through the
      // object-based Write; when Sprite has no value it is passed as a null reference.
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_11); __writer.Write((object?)this.Sprite);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_12); __writer.Write(this.Trail);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_13); __writer.Write(this.Behavior);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_14); __writer.Write(this.BeamFuse);
   }

   /// <summary>
   /// Visits only the fields that can hold graph nodes (descriptors 0, 3 and 10 to 14); Type,
   /// Damage, the enums, IsSpent, Position, Velocity and Radius are written but not visited.
   /// </summary>
   private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant(IStateGraphVisitor __visitor)
   {
      __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_0, this.Projectile);
      __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_3, this.KindState);
      __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_10, this.Animation);
      __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_11, (object?)this.Sprite);
      __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_12, this.Trail);
      __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_13, this.Behavior);
      __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_14, this.BeamFuse);
   }

   private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant(IStateGraphVisitor __visitor)
   {
      this.__StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant(__visitor);
   }

   /// <summary>
   /// Restore constructor used by the registered reader factory. It calls Created(this) before
   /// reading any field, so the reader already has this instance while nested nodes are read, then
   /// reads the 15 fields in the writer's order. Damage goes through its setter, so a restored
   /// value gets the same range check. KindState and Behavior are read independently, not through
   /// Install.
   /// </summary>
   [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
   private SamusProjectileOccupant(IStateGraphReader __reader, StateGraphRestore __restore)
   {
      __reader.Created(this);
      __reader.Fields(15);
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_0); this.Projectile = __reader.Read<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectile>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_1); this.Type = __reader.Read<global::SuperMetroid.Core.Progression.SamusProjectileType>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_2); this.Damage = __reader.ReadScalar<int>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_3); this.KindState = __reader.Read<global::SuperMetroid.Core.Samus.Projectiles.SamusShotKindState>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_4); this.PicturedBeams = __reader.ReadEnum<global::SuperMetroid.Core.Progression.SamusBeamCombination>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_5); this.Direction = __reader.ReadEnum<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirection>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_6); this.IsSpent = (bool)__reader.ReadScalar<bool>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_7); this.Position = __reader.Read<global::SuperMetroid.Core.Spatial.FixedPosition<global::SuperMetroid.Core.Spatial.RoomPixels>>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_8); this.Velocity = __reader.Read<global::SuperMetroid.Core.Spatial.PixelVelocity<global::SuperMetroid.Core.Spatial.RoomPixels>>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_9); this.Radius = __reader.Read<global::SuperMetroid.Core.Spatial.Extent16<global::SuperMetroid.Core.Spatial.RoomPixels>>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_10); this.Animation = __reader.Read<global::SuperMetroid.Core.Animation.AnimationPlayer<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegment, global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileFrameId, global::SuperMetroid.Core.Animation.NoAnimationCue>>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_11); this.Sprite = __reader.Read<global::SuperMetroid.Core.Samus.Artwork.ProjectileSpriteId?>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_12); this.Trail = __reader.Read<global::SuperMetroid.Core.UpdateCountdown>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_13); this.Behavior = __reader.Read<global::SuperMetroid.Core.Samus.Projectiles.SamusShotBehavior>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_14); this.BeamFuse = __reader.Read<global::SuperMetroid.Core.UpdateCountdown>();
   }

   /// <summary>
   /// Lets the graph ask a node instance to register its type; forwards to the static registration.
   /// </summary>
   void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

   /// <summary>
   /// Registers this type with the state graph, or stops when Begin returns false. The writer calls
   /// the restore-order writer, the reader factory builds through the private restore constructor
   /// with a default StateGraphRestore, and the visitor walks the node fields. It then registers
   /// the enums and value types the fields use, including the AnimationPlayer closed over segment,
   /// frame id and cue.
   /// </summary>
   internal static void __StateRegister(IStateGraphRegistry __registry)
   {
      if (!__registry.Begin(typeof(global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant)))
      {
         return;
      }
      __registry.Node<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant"), (__writer, __value) =>
      {
         __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant(__writer);
      }
      , __reader =>
      {
         return new global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant(__reader, default);
      }
      , (__value, __visitor) =>
      {
         __value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant(__visitor);
      }
      , null);
      __registry.Enum<global::SuperMetroid.Core.Progression.SamusBeamCombination>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Progression.SamusBeamCombination"), false);
      __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirection>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirection"), false);
      global::SuperMetroid.Core.Spatial.FixedPosition<global::SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
      global::SuperMetroid.Core.Spatial.PixelVelocity<global::SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
      global::SuperMetroid.Core.Spatial.Extent16<global::SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
      __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegment>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegment"), false);
      __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileFrameId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileFrameId"), false);
      __registry.Enum<global::SuperMetroid.Core.Animation.NoAnimationCue>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"), false);
      global::SuperMetroid.Core.Animation.AnimationPlayer<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegment, global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileFrameId, global::SuperMetroid.Core.Animation.NoAnimationCue>.__StateRegister(__registry);
      // Makes Spend resolvable under this name string: given a target, it returns that occupant's
      // Spend method as an Action, or null when the target is not a SamusProjectileOccupant,
      // including when it is null.
      __registry.Method<global::System.Action>("SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant::Spend()", (__target) =>
      {
         var __typed = __target as global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant;
         return __typed == null ? (global::System.Action?)null : __typed.Spend;
      }
      );
   }

   /// <summary>
   /// Static descriptors pairing the type name with each member name; descriptor n is the nth field
   /// the writer and reader pass to Field, so these numbers and names must stay matched to those
   /// calls.
   /// </summary>
   private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant", "Projectile");
   private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant", "Type");
   private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_2 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant", "Damage");
   private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_3 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant", "KindState");
   private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_4 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant", "PicturedBeams");
   private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_5 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant", "Direction");
   private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_6 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant", "IsSpent");
   private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_7 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant", "Position");
   private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_8 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant", "Velocity");
   private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_9 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant", "Radius");
   private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_10 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant", "Animation");
   private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_11 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant", "Sprite");
   private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_12 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant", "Trail");
   private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_13 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant", "Behavior");
   private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileOccupant_14 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant", "BeamFuse");
}
