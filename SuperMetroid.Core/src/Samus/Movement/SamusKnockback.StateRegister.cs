/*
 * Registers the knockback records and the movement class with a state-graph registry so they can
 * be written, read and visited. Each register method first calls Begin for its type and stops if
 * Begin returns false. Past that check it either names the type or registers a node with write,
 * read and visit delegates. The base registration names the abstract record and registers
 * NoKnockback, Moving and HandedBack in that order. It then publishes the shared None instance as
 * a catalog member.
 */
using System.Collections.Immutable;
using SuperMetroid.Core;
namespace SuperMetroid.Core.Samus.Movement;
public abstract partial record SamusKnockback
{
    public sealed partial record Moving : SamusKnockback, IStateGraphNode
    {
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(Moving)))
            {
                return;
            }
            
            // Binds Moving's restore-order writer, a reader that calls Moving's reader constructor
            // with a default StateGraphRestore, and its visit chain. The final argument is passed
            // as null.
            __registry.Node<Moving>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusKnockback+Moving"), (IStateGraphWriter __writer, Moving __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Movement_SamusKnockback_Moving(__writer), (IStateGraphReader __reader) => new Moving(__reader, default(StateGraphRestore)), (Moving __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Movement_SamusKnockback_Moving(__visitor), null);
            // Moving's Direction is a SamusKnockbackDirection, so that enum is registered by name
            // alongside the node.
            __registry.Enum<SamusKnockbackDirection>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusKnockbackDirection"), false);
        }
    }
    public sealed partial record NoKnockback : SamusKnockback, IStateGraphNode
    {
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(NoKnockback)))
            {
                return;
            }
            
            // Same binding shape as Moving, but with no enum to register because NoKnockback
            // writes only empty field groups.
            __registry.Node<NoKnockback>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusKnockback+NoKnockback"), (IStateGraphWriter __writer, NoKnockback __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Movement_SamusKnockback_NoKnockback(__writer), (IStateGraphReader __reader) => new NoKnockback(__reader, default(StateGraphRestore)), (NoKnockback __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Movement_SamusKnockback_NoKnockback(__visitor), null);
            
        }
    }
    public sealed partial record HandedBack : SamusKnockback, IStateGraphNode
    {
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(HandedBack)))
            {
                return;
            }
            
            __registry.Node<HandedBack>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusKnockback+HandedBack"), (IStateGraphWriter __writer, HandedBack __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Movement_SamusKnockback_HandedBack(__writer), (IStateGraphReader __reader) => new HandedBack(__reader, default(StateGraphRestore)), (HandedBack __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Movement_SamusKnockback_HandedBack(__visitor), null);
            
        }
    }
    /// <summary>
    /// Initializing this field calls Mark for SamusKnockback when the type's static fields are set
    /// up.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SamusKnockback));
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SamusKnockback)))
        {
            return;
        }
        
        __registry.Name(typeof(SamusKnockback), new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusKnockback"));
        SamusKnockback.NoKnockback.__StateRegister(__registry);
        SamusKnockback.Moving.__StateRegister(__registry);
        SamusKnockback.HandedBack.__StateRegister(__registry);
        // The catalog member returns None through a static lambda, so every call yields the same
        // shared instance.
        __registry.Catalog(typeof(SamusKnockback), new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusKnockback"), new StateGraphCatalogMember("None", (System.Func<object>)(static () => None)));
    }
}
public static partial class SamusKnockbackMovement
{
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SamusKnockbackMovement)))
        {
            return;
        }
        
        // This class has no fields, so only its name is registered.
        __registry.Name(typeof(SamusKnockbackMovement), new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusKnockbackMovement"));
    }
}
