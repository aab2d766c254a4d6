namespace SuperMetroid.Core.Samus.Projectiles;

partial class SamusShotBehavior
{
    /// <summary>
    /// The base part is written first and then this class's own empty part; the restoring
    /// constructor reads them in the same order through its base call.
    /// </summary>
    protected new void StateWriteRestoreOrder(IStateGraphWriter writer)
    {
        base.StateWriteRestoreOrder(writer);
        StateWriteOwn(writer);
    }

    protected new void StateWriteOwn(IStateGraphWriter writer)
    {
        writer.Fields(0);
    }

    protected new void StateWriteOwnAll(IStateGraphWriter writer)
    {
        writer.Fields(0);
    }

    protected new void StateVisitOwn(IStateGraphVisitor visitor)
    {
    }

    protected new void StateVisit(IStateGraphVisitor visitor)
    {
        base.StateVisit(visitor);
        StateVisitOwn(visitor);
    }

    protected new void StateRestoreOwn(IStateGraphReader reader)
    {
        reader.Fields(0);
    }

    protected SamusShotBehavior()
    {
    }

    /// <summary>
    /// The base constructor reads its own zero-field section before this one reads its own.
    /// </summary>
    protected SamusShotBehavior(IStateGraphReader reader, StateGraphRestore restore) : base(reader, restore)
    {
        reader.Created(this);
        reader.Fields(0);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry registry)
    {
        StateRegister(registry);
    }

    /// <summary>
    /// Only a name is registered and no factory, since an abstract class is never created directly.
    /// </summary>
    internal new static void StateRegister(IStateGraphRegistry registry)
    {
        if (!registry.Begin(typeof(SamusShotBehavior))) return;
        registry.Name(typeof(SamusShotBehavior), new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusShotBehavior"));
    }
}
