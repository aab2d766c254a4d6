/*
 * Saves and restores a projectile trail through the state graph: a left side, a right side, a beam
 * combination and an origin position. On save, the registered writer lambda calls the
 * restore-order method, which emits a field count of four and then each field's tag followed by
 * its value. On restore, the registered factory calls the private constructor, which reads the
 * same tags and values in the same sequence. The visitor reports the two sides as children, and
 * registration names the node and the types it writes.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

partial class SamusProjectileTrail
{
    /// <summary>
    /// One tag per saved field, each pairing this class's full name with a field name; the same tag
    /// is passed before a value on write and before the matching read on restore.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrail_0 = new("SuperMetroid.Core.Samus.Projectiles.SamusProjectileTrail", "Left");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrail_1 = new("SuperMetroid.Core.Samus.Projectiles.SamusProjectileTrail", "Right");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrail_2 = new("SuperMetroid.Core.Samus.Projectiles.SamusProjectileTrail", "PicturedBeams");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrail_3 = new("SuperMetroid.Core.Samus.Projectiles.SamusProjectileTrail", "Origin");

    /// <summary>
    /// Writes only this class's own section, and is the method the registered writer lambda calls.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrail(IStateGraphWriter writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrail(writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrail(IStateGraphWriter writer)
    {
        // The count and the order of fields here must match the restoring constructor exactly,
        // field for field.
        writer.Fields(4);
        writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrail_0);
        // Left and Right go through Write, as nodes, and are read back with Read of
        // SamusProjectileTrailSide.
        writer.Write(this.Left);
        writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrail_1);
        writer.Write(this.Right);
        writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrail_2);
        // WriteEnum here pairs with ReadEnum of SamusBeamCombination in the restoring constructor.
        writer.WriteEnum(this.PicturedBeams);
        writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrail_3);
        // Origin is written last as a value and is read back last as a Position16 of RoomPixels.
        writer.WriteValue(this.Origin);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrail(IStateGraphVisitor visitor)
    {
        // Only the two sides are child nodes; PicturedBeams and Origin are written as plain values
        // with nothing beneath them.
        visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrail_0, this.Left);
        visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrail_1, this.Right);
    }

    private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrail(IStateGraphVisitor visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrail(visitor);
    }

    /// <summary>
    /// Reached through the registered factory, which passes default for restore.
    /// </summary>
    private SamusProjectileTrail(IStateGraphReader reader, StateGraphRestore restore)
    {
        // Comes before any field is read, as in every restoring constructor here.
        reader.Created(this);
        reader.Fields(4);
        reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrail_0);
        this.Left = reader.Read<SamusProjectileTrailSide>();
        reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrail_1);
        this.Right = reader.Read<SamusProjectileTrailSide>();
        reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrail_2);
        this.PicturedBeams = reader.ReadEnum<SamusBeamCombination>();
        reader.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrail_3);
        this.Origin = reader.Read<Position16<RoomPixels>>();
    }

    /// <summary>
    /// Registering through an instance runs the same Begin-gated static method as registering by
    /// type.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry registry)
    {
        __StateRegister(registry);
    }

    internal static void __StateRegister(IStateGraphRegistry registry)
    {
        // When Begin refuses the type, the registrations of its dependencies below are skipped as
        // well.
        if (!registry.Begin(typeof(SamusProjectileTrail))) return;
        registry.Node<SamusProjectileTrail>(
            new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileTrail"),
            (writer, value) => value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrail(writer),
            reader => new SamusProjectileTrail(reader, default),
            (value, visitor) => value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusProjectileTrail(visitor),
            null);
        // The enum and Origin's position type are registered here because this node writes them.
        registry.Enum<SamusBeamCombination>(new StateGraphName("SuperMetroid.Core.Progression.SamusBeamCombination"), false);
        Position16<RoomPixels>.__StateRegister(registry);
    }
}
