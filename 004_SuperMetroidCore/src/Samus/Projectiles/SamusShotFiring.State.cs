namespace SuperMetroid.Core.Samus.Projectiles;

partial class SamusShotFiring
{
    /// <summary>
    /// This is the root of the chain, so it has no base part to write. Subclasses hide these
    /// methods with new, so a call goes to the version for the reference's static type.
    /// </summary>
    protected void StateWriteRestoreOrder(IStateGraphWriter writer)
    {
        StateWriteOwn(writer);
    }

    protected void StateWriteOwn(IStateGraphWriter writer)
    {
        writer.Fields(0);
    }

    protected void StateWriteOwnAll(IStateGraphWriter writer)
    {
        writer.Fields(0);
    }

    protected void StateVisitOwn(IStateGraphVisitor visitor)
    {
    }

    protected void StateVisit(IStateGraphVisitor visitor)
    {
        StateVisitOwn(visitor);
    }

    protected void StateRestoreOwn(IStateGraphReader reader)
    {
        reader.Fields(0);
    }

    protected SamusShotFiring()
    {
    }

    /// <summary>
    /// Every subclass restoring constructor chains to this one, so this empty section is read
    /// first, in step with the write order.
    /// </summary>
    protected SamusShotFiring(IStateGraphReader reader, StateGraphRestore restore)
    {
        reader.Created(this);
        reader.Fields(0);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry registry)
    {
        StateRegister(registry);
    }

    internal static void StateRegister(IStateGraphRegistry registry)
    {
        if (!registry.Begin(typeof(SamusShotFiring))) return;
        // Only a name is registered, because this class is abstract and is never restored on its
        // own.
        registry.Name(typeof(SamusShotFiring), new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusShotFiring"));
    }
}

partial class SamusShotKindState
{
    /// <summary>
    /// Same zero-field layout as SamusShotFiring, so a derived state writes this empty section
    /// ahead of its own.
    /// </summary>
    protected void StateWriteRestoreOrder(IStateGraphWriter writer)
    {
        StateWriteOwn(writer);
    }

    protected void StateWriteOwn(IStateGraphWriter writer)
    {
        writer.Fields(0);
    }

    protected void StateWriteOwnAll(IStateGraphWriter writer)
    {
        writer.Fields(0);
    }

    protected void StateVisitOwn(IStateGraphVisitor visitor)
    {
    }

    protected void StateVisit(IStateGraphVisitor visitor)
    {
        StateVisitOwn(visitor);
    }

    protected void StateRestoreOwn(IStateGraphReader reader)
    {
        reader.Fields(0);
    }

    protected SamusShotKindState()
    {
    }

    protected SamusShotKindState(IStateGraphReader reader, StateGraphRestore restore)
    {
        reader.Created(this);
        reader.Fields(0);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry registry)
    {
        StateRegister(registry);
    }

    /// <summary>
    /// Only a name is registered, since this abstract type is never created directly.
    /// </summary>
    internal static void StateRegister(IStateGraphRegistry registry)
    {
        if (!registry.Begin(typeof(SamusShotKindState))) return;
        registry.Name(typeof(SamusShotKindState), new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusShotKindState"));
    }
}
