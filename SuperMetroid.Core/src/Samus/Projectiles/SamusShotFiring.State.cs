/*
 * Adds SamusShotFiring and SamusShotKindState to the state graph as two chain roots with no
 * fields. Writes, visits and restores each record a field count of zero, and registration names
 * each type under its full name. Subclasses such as SamusShotBehavior call the write and visit
 * methods here for their base part.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

partial class SamusShotFiring
{
    /// <summary>
    /// This is the root of the chain, so it has no base part to write. Each subclass names its
    /// own methods after its type and calls these for the base part.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusShotFiring(IStateGraphWriter writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusShotFiring(writer);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusShotFiring(IStateGraphWriter writer)
    {
        writer.Fields(0);
    }

    /// <summary>
    /// Writes the same zero count as the own writer, since there is no inherited field to add.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Samus_Projectiles_SamusShotFiring(IStateGraphWriter writer)
    {
        writer.Fields(0);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusShotFiring(IStateGraphVisitor visitor)
    {
    }

    protected void __StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusShotFiring(IStateGraphVisitor visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusShotFiring(visitor);
    }

    protected void __StateRestoreOwn_SuperMetroid_Core_Samus_Projectiles_SamusShotFiring(IStateGraphReader reader)
    {
        reader.Fields(0);
    }

    protected SamusShotFiring()
    {
    }

    /// <summary>
    /// There is no base constructor to chain to, so this announces the object to the reader and
    /// then reads its zero fields. SamusShotBehavior's restoring constructor reaches here through
    /// base.
    /// </summary>
    protected SamusShotFiring(IStateGraphReader reader, StateGraphRestore restore)
    {
        reader.Created(this);
        reader.Fields(0);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry registry)
    {
        __StateRegister(registry);
    }

    /// <summary>
    /// When Begin returns false, the type is not named. Subclasses hide this with their own static
    /// method.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry registry)
    {
        if (!registry.Begin(typeof(SamusShotFiring))) return;
        registry.Name(typeof(SamusShotFiring), new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusShotFiring"));
    }
}

partial class SamusShotKindState
{
    /// <summary>
    /// SamusShotKindState is a separate root with the same empty layout as SamusShotFiring, so its
    /// chain likewise writes only its own part.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusShotKindState(IStateGraphWriter writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusShotKindState(writer);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusShotKindState(IStateGraphWriter writer)
    {
        writer.Fields(0);
    }

    protected void __StateWriteOwnAll_SuperMetroid_Core_Samus_Projectiles_SamusShotKindState(IStateGraphWriter writer)
    {
        writer.Fields(0);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusShotKindState(IStateGraphVisitor visitor)
    {
    }

    protected void __StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusShotKindState(IStateGraphVisitor visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusShotKindState(visitor);
    }

    protected void __StateRestoreOwn_SuperMetroid_Core_Samus_Projectiles_SamusShotKindState(IStateGraphReader reader)
    {
        reader.Fields(0);
    }

    protected SamusShotKindState()
    {
    }

    /// <summary>
    /// Announces the object and then reads zero fields, in the same order as SamusShotFiring's
    /// restore.
    /// </summary>
    protected SamusShotKindState(IStateGraphReader reader, StateGraphRestore restore)
    {
        reader.Created(this);
        reader.Fields(0);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry registry)
    {
        __StateRegister(registry);
    }

    internal static void __StateRegister(IStateGraphRegistry registry)
    {
        if (!registry.Begin(typeof(SamusShotKindState))) return;
        registry.Name(typeof(SamusShotKindState), new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusShotKindState"));
    }
}
