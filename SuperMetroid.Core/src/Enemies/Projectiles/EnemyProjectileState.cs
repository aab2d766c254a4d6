/*
 * Roots the state type for a single projectile. It has no fields, so each of its state-graph
 * members writes, reads or visits nothing but a field count of zero, and none of them calls any
 * level above it.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>One projectile's state — the data every projectile shares. Kinds
/// that carry extra per-projectile bookkeeping subclass it.</summary>
internal abstract partial class EnemyProjectileState : IStateGraphNode
{
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileState(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileState(__writer);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileState(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateWriteOwnAll_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileState(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileState(IStateGraphVisitor __visitor)
    {
    }

    protected void __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileState(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileState(__visitor);
    }

    protected void __StateRestoreOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileState(IStateGraphReader __reader)
    {
        __reader.Fields(0);
    }
    /// <summary>
    /// Plain construction for new states; the reader constructor is the restore path.
    /// </summary>
    protected EnemyProjectileState()
    {
    }
    [SetsRequiredMembers]
    protected EnemyProjectileState(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // This is the top level, so a restore starts here with Created and then the zero count.
        __reader.Created(this);
        __reader.Fields(0);
    }
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Only names the type; unlike EnemyProjectileStates it registers no Node writer or
        // factory, and the class is abstract.
        if (!__registry.Begin(typeof(EnemyProjectileState))) return;
        __registry.Name(typeof(EnemyProjectileState),
            new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileState"));
    }
}
