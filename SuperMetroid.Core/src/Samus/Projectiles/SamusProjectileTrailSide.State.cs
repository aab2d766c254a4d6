/*
 * Saves and restores one side of a projectile trail: an offset, an animation player and a
 * displayed offset, with both offsets in room pixels. Saving runs from the registered writer
 * lambda through the restore-order method to the own-fields method, which emits a count of three
 * and then each field tag with its value. The private restoring constructor, built by the
 * registered factory, reads them back in that sequence. Visiting reaches only the animation, and
 * registration also registers every type the side writes.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

partial class SamusProjectileTrailSide
{
    /// <summary>
    /// Tags for Offset, Animation and DisplayedOffset; each is given to writer.Field and
    /// reader.Field right before that field's value.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrailSide_0 = new("SuperMetroid.Core.Samus.Projectiles.SamusProjectileTrailSide", "Offset");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrailSide_1 = new("SuperMetroid.Core.Samus.Projectiles.SamusProjectileTrailSide", "Animation");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrailSide_2 = new("SuperMetroid.Core.Samus.Projectiles.SamusProjectileTrailSide", "DisplayedOffset");

    /// <summary>
    /// Entry point for the registered writer lambda; it writes only this class's own section.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrailSide(IStateGraphWriter writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrailSide(writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrailSide(IStateGraphWriter writer)
    {
        // Three fields, in the order the restoring constructor reads them; adding one means
        // changing both places and the count.
        writer.Fields(3);
        writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrailSide_0);
        // Offset and DisplayedOffset are both Offset16 of RoomPixels, so both are read back with
        // the same Read call.
        writer.WriteValue(this.Offset);
        writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrailSide_1);
        // Animation is written as a node, while both offsets are written as values.
        writer.Write(this.Animation);
        writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrailSide_2);
        writer.WriteValue(this.DisplayedOffset);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrailSide(IStateGraphVisitor visitor)
    {
        // Only Animation is a child node; the two offsets are plain values.
        visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrailSide_1, this.Animation);
    }

    private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrailSide(IStateGraphVisitor visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrailSide(visitor);
    }

    /// <summary>
    /// The registered factory builds sides through this constructor, passing default for restore.
    /// </summary>
    private SamusProjectileTrailSide(IStateGraphReader reader, StateGraphRestore restore)
    {
        // Marks this side as created before any of its fields, including the animation node, are
        // read.
        reader.Created(this);
        reader.Fields(3);
        reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrailSide_0);
        this.Offset = reader.Read<Offset16<RoomPixels>>();
        reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrailSide_1);
        // Reads the animation player closed over the same three enums that the registration below
        // registers.
        this.Animation = reader.Read<AnimationPlayer<ProjectileTrailRun, ProjectileTrailFrame, ProjectileTrailCue>>();
        reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrailSide_2);
        this.DisplayedOffset = reader.Read<Offset16<RoomPixels>>();
    }

    /// <summary>
    /// Describe on an instance runs the same Begin-gated static registration as a call by type.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry registry)
    {
        __StateRegister(registry);
    }

    internal static void __StateRegister(IStateGraphRegistry registry)
    {
        if (!registry.Begin(typeof(SamusProjectileTrailSide))) return;
        registry.Node<SamusProjectileTrailSide>(
            new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileTrailSide"),
            (writer, value) => value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrailSide(writer),
            reader => new SamusProjectileTrailSide(reader, default),
            (value, visitor) => value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrailSide(visitor),
            null);
        // Each type this side writes is registered here, including the three enums that the
        // animation player is built from.
        Offset16<RoomPixels>.__StateRegister(registry);
        registry.Enum<ProjectileTrailRun>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ProjectileTrailRun"), false);
        registry.Enum<ProjectileTrailFrame>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ProjectileTrailFrame"), false);
        registry.Enum<ProjectileTrailCue>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ProjectileTrailCue"), false);
        // Closed over the same three enums registered just above, matching the Read call in the
        // restoring constructor.
        AnimationPlayer<ProjectileTrailRun, ProjectileTrailFrame, ProjectileTrailCue>.__StateRegister(registry);
    }
}
