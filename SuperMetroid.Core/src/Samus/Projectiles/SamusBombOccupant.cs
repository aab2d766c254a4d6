namespace SuperMetroid.Core.Samus.Projectiles;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Spatial;


/// <summary>
/// Occupant that owns one deployed bomb body. A standard bomb and a power bomb
/// share this one occupant: its <see cref="Kind" /> is runtime data selecting the
/// projectile type it registers as. It keeps the owning <see cref="SamusBomb" />,
/// the damage it strikes with, and its world-space <see cref="Position" />.
///
/// A bomb deploys a <see cref="SamusProjectileFamily.Bomb" /> and a power bomb a
/// <see cref="SamusProjectileFamily.PowerBomb" />, reusing the body, radius, and
/// <see cref="Animation" /> machinery.
/// </summary>
public sealed partial class SamusBombOccupant : IStateGraphNode
{
   /// <summary>
   /// Maps each bomb kind to the projectile type it registers as. Only Bomb and PowerBomb have
   /// entries.
   /// </summary>
   private static IdentityTable<SamusBombKind, SamusProjectileType> TypeOf { get; } =
      new(new Dictionary<SamusBombKind, SamusProjectileType>
      {
         [SamusBombKind.Bomb] = SamusProjectileType.Of(SamusProjectileFamily.Bomb),
         [SamusBombKind.PowerBomb] = SamusProjectileType.Of(SamusProjectileFamily.PowerBomb)
      });

   /// <summary>
   /// Sets only the fixed identity. Position, PicturedBeams, Sprite, Radius, SpreadFlight and
   /// Animation keep their defaults until set through their internal setters. Fuse starts ended and
   /// IsSpent starts false.
   /// </summary>
   internal SamusBombOccupant(SamusBomb bomb, SamusBombKind kind, int damage)
   {
      Bomb = Ensure.NotNull(bomb, nameof(bomb));
      Kind = kind;
      // Type follows from kind here, so a freshly laid standard bomb always has the Bomb family.
      Type = TypeOf[kind];
      // Zero damage is accepted and a negative value is rejected.
      Damage = Ensure.AtLeastZero(damage, nameof(damage));
   }

   /// <summary>The bomb this deployed body belongs to (the snapshot hook).</summary>
   public SamusBomb Bomb { get; }
   /// <summary>Which kind of bomb this deployed occupant is.</summary>
   public SamusBombKind Kind { get; }
   /// <summary>The deployed kind used for collision damage and collider identity.</summary>
   public SamusProjectileType Type { get; }
   /// <summary>World-space room-pixel position registered with the collision service.</summary>
   public FixedPosition<RoomPixels> Position { get; internal set; }
   /// <summary>The damage this bomb strikes with.</summary>
   public int Damage { get; }
   /// <summary>
   /// The bomb's blast clock; it starts out ended.
   /// </summary>
   public UpdateCountdown Fuse { get; internal set; } = UpdateCountdown.Ended();
   /// <summary>
   /// Whether this body is spent.
   /// </summary>
   public bool IsSpent { get; private set; }
   /// <summary>
   /// Marks this body spent. It is reached through the node's method catalog.
   /// </summary>
   internal void Spend() => IsSpent = true;
   /// <summary>
   /// Clears the spent state so the body is live again.
   /// </summary>
   internal void FlyOn() => IsSpent = false;
   /// <summary>
   /// The beam combination coloring this deployed body, captured when it is laid.
   /// </summary>
   public SamusBeamCombination PicturedBeams { get; internal set; }
   /// <summary>
   /// Whether this deployed body has already reacted to the terrain it struck, so the
   /// reaction fires once.
   /// </summary>
   public bool HasReactedToTerrain { get; internal set; }
   /// <summary>
   /// The deployed bomb's animation, present when the body carries one and absent
   /// for a bare body.
   /// </summary>
   internal AnimationPlayer<SamusProjectileSegment, SamusProjectileFrameId, NoAnimationCue>? Animation { get; set; }
   /// <summary>
   /// Read-only view of the animation's playback, or null when the body is not animated.
   /// </summary>
   internal AnimationPlayback<SamusProjectileSegment>? Playback => Animation?.Playback;
   /// <summary>
   /// Whether this body carries a deployed bomb animation.
   /// </summary>
   public bool IsAnimated => Animation != null;
   /// <summary>
   /// The artwork resource behind the animated frame. Null on a body with no art behind it.
   /// </summary>
   public ProjectileSpriteId? Sprite { get; internal set; }
   /// <summary>
   /// The extents driving this body's contact box, symmetric about its position.
   /// </summary>
   public Extent16<RoomPixels> Radius { get; internal set; }
   /// <summary>
   /// The scripted flight this body follows when a blast flings it, or null when
   /// there is none.
   /// </summary>
   public BombSpreadFlight? SpreadFlight { get; internal set; }

   [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
   private SamusBombOccupant(IStateGraphReader __reader, StateGraphRestore __restore)
   {
      // Announces the instance before any field is read; keep it first.
      __reader.Created(this);
      // The count of 13 must equal the count the writer declares, and the Field calls below must
      // follow the writer's order exactly: Kind, Damage, Bomb, Type, Position, IsSpent,
      // PicturedBeams, HasReactedToTerrain, Animation, Sprite, Radius, SpreadFlight, Fuse. A new
      // saved property needs a field, a read here, a write there, both counts raised, and a
      // visitor entry if it is a child.
      __reader.Fields(13);
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_0);
      // None of the constructor's Ensure checks run during restore, so Bomb and Damage arrive
      // exactly as saved.
      Kind = __reader.ReadEnum<SamusBombKind>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_1);
      Damage = __reader.ReadScalar<int>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_2);
      Bomb = __reader.Read<SamusBomb>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_3);
      // Type is restored as saved, not derived from Kind through TypeOf as the public constructor
      // does.
      Type = __reader.Read<SamusProjectileType>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_4);
      Position = __reader.Read<FixedPosition<RoomPixels>>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_5);
      IsSpent = __reader.ReadScalar<bool>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_6);
      PicturedBeams = __reader.ReadEnum<SamusBeamCombination>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_7);
      HasReactedToTerrain = __reader.ReadScalar<bool>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_8);
      // May restore as null for a body with no animation, which leaves IsAnimated false.
      Animation = __reader.Read<AnimationPlayer<SamusProjectileSegment, SamusProjectileFrameId, NoAnimationCue>>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_9);
      Sprite = __reader.Read<ProjectileSpriteId?>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_10);
      Radius = __reader.Read<Extent16<RoomPixels>>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_11);
      SpreadFlight = __reader.Read<BombSpreadFlight?>();
      __reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_12);
      Fuse = __reader.Read<UpdateCountdown>();
   }

   void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

   internal static void __StateRegister(IStateGraphRegistry __registry)
   {
      // When Begin returns false, nothing below is registered again.
      if (!__registry.Begin(typeof(SamusBombOccupant)))
         return;
      // The restore factory passes a default StateGraphRestore.
      __registry.Node<SamusBombOccupant>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusBombOccupant"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant(__writer), static __reader => new SamusBombOccupant(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant(__visitor));
      __registry.Enum<SamusBombKind>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusBombKind"));
      FixedPosition<RoomPixels>.__StateRegister(__registry);
      __registry.Enum<SamusBeamCombination>(new StateGraphName("SuperMetroid.Core.Progression.SamusBeamCombination"));
      __registry.Enum<SamusProjectileSegment>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegment"));
      __registry.Enum<SamusProjectileFrameId>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileFrameId"));
      __registry.Enum<NoAnimationCue>(new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"));
      AnimationPlayer<SamusProjectileSegment, SamusProjectileFrameId, NoAnimationCue>.__StateRegister(__registry);
      Extent16<RoomPixels>.__StateRegister(__registry);
      __registry.Enum<SamusBombKind>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusBombKind"));
      IdentityTable<SamusBombKind, SamusProjectileType>.__StateRegister(__registry);
      // Spend is found by this literal name, which does not change if the method is renamed.
      __registry.Method<Action>("SuperMetroid.Core.Samus.Projectiles.SamusBombOccupant::Spend()", static __target => __target is SamusBombOccupant occupant ? occupant.Spend : null);
      __registry.Enum<SamusBombKind>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusBombKind"));
      IdentityTable<SamusBombKind, SamusProjectileType>.__StateRegister(__registry);
      // Exposes the static TypeOf table through the type's catalog under the name "TypeOf".
      __registry.Catalog(typeof(SamusBombOccupant), new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusBombOccupant"), new StateGraphCatalogMember("TypeOf", static () => TypeOf));
   }

   /// <summary>
   /// There is no base type, so the restore order is just this type's own fields.
   /// </summary>
   private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant(IStateGraphWriter __writer) => __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant(__writer);

   private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant(IStateGraphWriter __writer)
   {
      // Must match the 13 fields and the read order in the restoring constructor.
      __writer.Fields(13);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_0);
      __writer.WriteEnum(Kind);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_1);
      __writer.WriteScalar(Damage);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_2);
      __writer.Write(Bomb);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_3);
      __writer.WriteValue(Type);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_4);
      __writer.WriteValue(Position);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_5);
      __writer.WriteScalar(IsSpent);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_6);
      __writer.WriteEnum(PicturedBeams);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_7);
      __writer.WriteScalar(HasReactedToTerrain);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_8);
      __writer.Write(Animation);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_9);
      __writer.Write(Sprite);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_10);
      __writer.WriteValue(Radius);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_11);
      __writer.Write(SpreadFlight);
      __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_12);
      __writer.Write(Fuse);
   }

   private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant(IStateGraphVisitor __visitor) => __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant(__visitor);

   private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant(IStateGraphVisitor __visitor)
   {
      // Only these five fields are visited as children; the scalar, enum and value fields are
      // written but never visited.
      __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_2, Bomb);
      __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_8, Animation);
      __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_9, Sprite);
      __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_11, SpreadFlight);
      __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_12, Fuse);
   }

   /// <summary>
   /// Field identities are these literal strings, so renaming a property leaves its saved name
   /// unchanged.
   /// </summary>
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_0 = new StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusBombOccupant", "Kind");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_1 = new StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusBombOccupant", "Damage");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_2 = new StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusBombOccupant", "Bomb");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_3 = new StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusBombOccupant", "Type");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_4 = new StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusBombOccupant", "Position");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_5 = new StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusBombOccupant", "IsSpent");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_6 = new StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusBombOccupant", "PicturedBeams");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_7 = new StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusBombOccupant", "HasReactedToTerrain");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_8 = new StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusBombOccupant", "Animation");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_9 = new StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusBombOccupant", "Sprite");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_10 = new StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusBombOccupant", "Radius");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_11 = new StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusBombOccupant", "SpreadFlight");
   private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombOccupant_12 = new StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusBombOccupant", "Fuse");
   /// <summary>
   /// Evaluated by the static initializer, which marks this type's catalog as initialized.
   /// </summary>
   private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SamusBombOccupant));
}
