/*
 * Adds SamusShotBehavior's part to the state graph. It has no fields of its own, so each write,
 * visit and restore records a field count of zero, and the write and visit chains run the
 * SamusShotFiring part before this one. Registration names the type under its full name.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

partial class SamusShotBehavior
{
    /// <summary>
    /// Writes the base part first and then its own, matching the order in which the restoring
    /// constructor reads them.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusShotBehavior(IStateGraphWriter writer)
    {
        __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusShotFiring(writer);
        __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusShotBehavior(writer);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusShotBehavior(IStateGraphWriter writer)
    {
        writer.Fields(0);
    }

    protected void __StateWriteOwnAll_SuperMetroid_Core_Samus_Projectiles_SamusShotBehavior(IStateGraphWriter writer)
    {
        writer.Fields(0);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusShotBehavior(IStateGraphVisitor visitor)
    {
    }

    protected void __StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusShotBehavior(IStateGraphVisitor visitor)
    {
        __StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusShotFiring(visitor);
        __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusShotBehavior(visitor);
    }

    protected void __StateRestoreOwn_SuperMetroid_Core_Samus_Projectiles_SamusShotBehavior(IStateGraphReader reader)
    {
        reader.Fields(0);
    }

    protected SamusShotBehavior()
    {
    }

    /// <summary>
    /// Runs the SamusShotFiring restore first through base, then announces this object and reads
    /// its own zero fields.
    /// </summary>
    protected SamusShotBehavior(IStateGraphReader reader, StateGraphRestore restore) : base(reader, restore)
    {
        reader.Created(this);
        reader.Fields(0);
    }

    /// <summary>
    /// SamusShotBehavior lists IStateGraphNode again, so this Describe replaces the base one for
    /// its instances and registers this type instead of SamusShotFiring.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry registry)
    {
        __StateRegister(registry);
    }

    /// <summary>
    /// Hides the base register method with new. When Begin returns false, it returns before naming
    /// the type.
    /// </summary>
    internal new static void __StateRegister(IStateGraphRegistry registry)
    {
        if (!registry.Begin(typeof(SamusShotBehavior))) return;
        registry.Name(typeof(SamusShotBehavior), new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusShotBehavior"));
    }
}
