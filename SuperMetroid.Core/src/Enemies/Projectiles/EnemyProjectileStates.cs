/*
 * Holds one state object per projectile place, in eighteen slots, for a state type TState. Start
 * stores a projectile's state at its Place and Of reads it back from the same slot, so Start must
 * run before Of can see a value for that place. The slot array is the only saved field. It is
 * written as one field and read back in the same order by the private restore constructor, which
 * the registered Node factory calls.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Projectiles;

/// <summary>The place-indexed runtime state for a set of projectile behaviours: the live
/// projectile's <see cref="EnemyProjectile.Place"/> indexes into the slot its behaviour
/// started.</summary>
internal sealed partial class EnemyProjectileStates<TState> : IStateGraphNode where TState : EnemyProjectileState
{
    /// <summary>
    /// Slots start null; a Place outside 0 to 17 throws IndexOutOfRangeException in Start or Of.
    /// </summary>
    private readonly TState[] _places = new TState[18];

    /// <summary>
    /// Starting a place that is already in use overwrites the earlier state.
    /// </summary>
    internal void Start(EnemyProjectile projectile, TState state)
        => _places[Ensure.NotNull(projectile, nameof(projectile)).Place] = Ensure.NotNull(state, nameof(state));

    /// <summary>
    /// Returns null for a place that was never started.
    /// </summary>
    internal TState Of(EnemyProjectile projectile)
        => _places[Ensure.NotNull(projectile, nameof(projectile)).Place];

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileStates_1(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileStates_1(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileStates_1(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileStates_1_0);
        __writer.Write(_places);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileStates_1(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileStates_1_0, _places);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileStates_1(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileStates_1(__visitor);
    }
    public EnemyProjectileStates()
    {
    }
    [SetsRequiredMembers]
    private EnemyProjectileStates(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileStates_1_0);
        // The field initializer's eighteen-slot array is replaced here by the array read from the
        // stream, so after a restore its length is whatever was saved.
        _places = __reader.Read<TState[]>();
    }
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EnemyProjectileStates<TState>))) return;
        __registry.Node(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileStates`1", typeof(TState)), static (IStateGraphWriter __writer, EnemyProjectileStates<TState> __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileStates_1(__writer);
        }, static (IStateGraphReader __reader) =>
        {
            return new EnemyProjectileStates<TState>(__reader, default);
        }, static (EnemyProjectileStates<TState> __value, IStateGraphVisitor __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileStates_1(__visitor);
        });
        // Registers the TState array type that the _places field is written as.
        __registry.Array<TState>();
    }

    /// <summary>
    /// Write and restore both use this same key for _places.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileStates_1_0 = new("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileStates`1", "_places");
}
