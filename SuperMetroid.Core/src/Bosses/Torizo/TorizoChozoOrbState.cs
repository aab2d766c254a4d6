/*
 * A projectile state for a Torizo Chozo orb that keeps the drop chances given when it is built.
 * Saving writes that constructor argument first, then this class's own fields (there are none),
 * then the base projectile fields. Visiting goes to the base state first and then to the own
 * fields, which adds nothing.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>State of a Chozo orb fired by a Torizo, carrying its drop chances.</summary>
internal sealed partial class TorizoChozoOrbState(EnemyDropChances dropChances)
    : EnemyProjectileState, IStateGraphNode
{
    /// <summary>
    /// The property is set once from the primary constructor parameter, and it is saved as a
    /// constructor argument rather than as an own field.
    /// </summary>
    internal EnemyDropChances DropChances { get; } = dropChances;

    #region State Graph Methods

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Torizo_TorizoChozoOrbState(IStateGraphWriter __writer)
    {
        // The one declared field here is the constructor argument. The own-field block that
        // follows declares zero.
        __writer.Fields(1);
        
        // Argument 1/1
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoChozoOrbState_0);
        // The drop chances are written with WriteValue.
        __writer.WriteValue<SuperMetroid.Core.Enemies.EnemyDropChances>(DropChances);
        
        // Own Fields
        __StateWriteOwn_SuperMetroid_Core_Bosses_Torizo_TorizoChozoOrbState(__writer);
        
        // Base Fields
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileState(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Bosses_Torizo_TorizoChozoOrbState(IStateGraphWriter __writer)
    {
        // The class adds no serialized fields beyond its constructor argument.
        __writer.Fields(0);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Bosses_Torizo_TorizoChozoOrbState(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Bosses_Torizo_TorizoChozoOrbState(IStateGraphVisitor __visitor)
    {
        // Base fields are visited before own fields, the same base-then-own split used when
        // writing.
        __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileState(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Bosses_Torizo_TorizoChozoOrbState(__visitor);
    }

    void SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(TorizoChozoOrbState)))
        {
            return;
        }
        
        // The reader factory passes a default restore argument, and the last slot is null.
        __registry.Node<TorizoChozoOrbState>(
            new StateGraphName(
                "SuperMetroid.Core.Bosses.Torizo.TorizoChozoOrbState",
                []
            ),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Torizo_TorizoChozoOrbState(__writer),
            (__reader) => new TorizoChozoOrbState(__reader, default),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_Torizo_TorizoChozoOrbState(__visitor),
            null
        );
    }
    
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Torizo_TorizoChozoOrbState_0 = new(
        "SuperMetroid.Core.Bosses.Torizo.TorizoChozoOrbState",
        nameof(DropChances)
    );
    
    /// <summary>
    /// The label is the constructor parameter name in parentheses, which tells the argument apart
    /// from the DropChances property descriptor.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_Torizo_TorizoChozoOrbState_0 = new(
        "SuperMetroid.Core.Bosses.Torizo.TorizoChozoOrbState",
        "(dropChances)"
    );
    #endregion # State Graph Methods
}
