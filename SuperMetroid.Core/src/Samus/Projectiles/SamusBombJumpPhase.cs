/*
 * Works out how one frame of a bomb jump moves Samus: a caller holds one of two shared phase
 * objects, Starting or Rising, packs that frame's terrain, Samus state and frame counter into a
 * SamusBombJumpUpdate, and passes it to Run to get a BombJumpMovementResult. Starting hands only
 * the Samus state to SamusBombJumpMovement.Start, while Rising hands all three values to
 * SamusBombJumpMovement.Step. The other members let a state graph write, visit and rebuild these
 * objects. The phases hold no fields and write empty field groups, while the update writes its
 * three values. Registering the abstract type also registers the update, both phases and a catalog
 * that names the two shared instances.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Samus.Movement;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// One step of an active bomb jump.
/// </summary>
public abstract partial class SamusBombJumpPhase : IStateGraphNode
{
    /// <summary>Entry and first pass.</summary>
    public static SamusBombJumpPhase Starting { get; } = new StartingPhase();

    /// <summary>Per-frame pass.</summary>
    public static SamusBombJumpPhase Rising { get; } = new RisingPhase();

    /// <summary>
    /// Mark is called with this type when the class's static fields are initialized, and the flag
    /// it returns is stored here.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SamusBombJumpPhase));

    /// <summary>
    /// Each phase turns the same update into a movement result. Starting reads only Samus from it,
    /// and Rising reads Terrain, Samus and FrameCounter.
    /// </summary>
    internal abstract BombJumpMovementResult Run(SamusBombJumpUpdate update);

    /// <summary>
    /// Writes the base part of a phase in the order a restore reads it back. Derived phases call
    /// this before writing their own group, so a saved phase holds two empty groups with the base
    /// group first.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase(__writer);
    }

    /// <summary>
    /// The abstract phase has no instance fields, so it announces a group of zero fields.
    /// </summary>
    protected void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    protected void __StateWriteOwnAll_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    /// <summary>
    /// Left empty because the base phase holds no child objects to pass to the visitor.
    /// </summary>
    protected void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase(IStateGraphVisitor __visitor)
    {
    }

    /// <summary>
    /// Derived phases call this before their own visit, so base children would always be reached
    /// first.
    /// </summary>
    protected void __StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase(__visitor);
    }

    /// <summary>
    /// Reads back the zero-field group that the own-write method above produces.
    /// </summary>
    protected void __StateRestoreOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase(IStateGraphReader __reader)
    {
        __reader.Fields(0);
    }

    /// <summary>
    /// Used by the derived phases to build the instances held by Starting and Rising.
    /// </summary>
    protected SamusBombJumpPhase()
    {
    }

    /// <summary>
    /// Restore constructor. It passes the new object to the reader's Created before reading
    /// anything, then reads the base's empty group, which is the first group written in restore
    /// order.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    protected SamusBombJumpPhase(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(0);
    }

    /// <summary>
    /// Describing any phase instance through this interface registers the whole phase family via
    /// the static method below.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin reports false, nothing further is added for this type, so repeated
        // registration requests stop here.
        if (!__registry.Begin(typeof(SamusBombJumpPhase)))
        {
            return;
        }

        __registry.Name(typeof(SamusBombJumpPhase), new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusBombJumpPhase", Array.Empty<System.Type>()));
        // The update and both concrete phases are registered together with the abstract type, so
        // one call covers every type declared in this file.
        SamusBombJumpUpdate.__StateRegister(__registry);
        StartingPhase.__StateRegister(__registry);
        RisingPhase.__StateRegister(__registry);
        // The catalog lists the shared instances by name, and each entry reads the static property
        // through a lambda instead of holding the object itself.
        __registry.Catalog(
            typeof(SamusBombJumpPhase),
            new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusBombJumpPhase", Array.Empty<System.Type>()),
            new StateGraphCatalogMember("Rising", () => Rising),
            new StateGraphCatalogMember("Starting", () => Starting));
    }

    internal readonly partial record struct SamusBombJumpUpdate(
        SamusTerrain Terrain,
        SamusState Samus,
        int FrameCounter) : IStateGraphNode
    {
        /// <summary>
        /// Carries the inputs for one Run call. Describing an update registers only the update
        /// type, not the phase family.
        /// </summary>
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        /// <summary>
        /// Field keys under the plain member names, used by the own-field write and by the visitor.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_SamusBombJumpUpdate_0 = new StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusBombJumpPhase+SamusBombJumpUpdate", "Terrain");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_SamusBombJumpUpdate_1 = new StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusBombJumpPhase+SamusBombJumpUpdate", "Samus");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_SamusBombJumpUpdate_2 = new StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusBombJumpPhase+SamusBombJumpUpdate", "FrameCounter");
        /// <summary>
        /// A second set of keys with the names in parentheses, used only when the values are
        /// written as constructor arguments in restore order.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_SamusBombJumpUpdate_0 = new StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusBombJumpPhase+SamusBombJumpUpdate", "(Terrain)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_SamusBombJumpUpdate_1 = new StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusBombJumpPhase+SamusBombJumpUpdate", "(Samus)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_SamusBombJumpUpdate_2 = new StateGraphField("SuperMetroid.Core.Samus.Projectiles.SamusBombJumpPhase+SamusBombJumpUpdate", "(FrameCounter)");

        /// <summary>
        /// Writes the three values twice: first as constructor arguments under the parenthesized
        /// keys, then under the plain keys through the own-field write. The result is two groups of
        /// three, as the shape string in __StateRegister lists.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_SamusBombJumpUpdate(IStateGraphWriter __writer)
        {
            __writer.Fields(3);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_SamusBombJumpUpdate_0);
            __writer.Write(Terrain);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_SamusBombJumpUpdate_1);
            __writer.Write(Samus);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_SamusBombJumpUpdate_2);
            // FrameCounter is an int, so it goes through WriteScalar, while Terrain and Samus go
            // through Write.
            __writer.WriteScalar(FrameCounter);
            __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_SamusBombJumpUpdate(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_SamusBombJumpUpdate(IStateGraphWriter __writer)
        {
            __writer.Fields(3);
            __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_SamusBombJumpUpdate_0);
            __writer.Write(Terrain);
            __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_SamusBombJumpUpdate_1);
            __writer.Write(Samus);
            __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_SamusBombJumpUpdate_2);
            __writer.WriteScalar(FrameCounter);
        }

        /// <summary>
        /// Only Terrain and Samus are passed on as children, because FrameCounter is a plain int
        /// with nothing to walk.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_SamusBombJumpUpdate(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_SamusBombJumpUpdate_0, Terrain);
            __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_SamusBombJumpUpdate_1, Samus);
        }

        private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_SamusBombJumpUpdate(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_SamusBombJumpUpdate(__visitor);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(SamusBombJumpUpdate)))
            {
                return;
            }

            // Registers the update with its name, a writer that uses restore order, a factory that
            // calls the reader constructor with a default StateGraphRestore, a visitor, and a
            // shape string that lists all six written entries with their types.
            __registry.Node<SamusBombJumpUpdate>(
                new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusBombJumpPhase+SamusBombJumpUpdate", Array.Empty<System.Type>()),
                (__writer, __value) =>
                {
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_SamusBombJumpUpdate(__writer);
                },
                __reader => new SamusBombJumpUpdate(__reader, default),
                (__value, __visitor) =>
                {
                    __value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_SamusBombJumpUpdate(__visitor);
                },
                "SuperMetroid.Core.Samus.Projectiles.SamusBombJumpPhase+SamusBombJumpUpdate{(Terrain):&SuperMetroid.Core.Samus.Movement.SamusTerrain;(Samus):&SuperMetroid.Core.Samus.SamusState;(FrameCounter):int;Terrain:&SuperMetroid.Core.Samus.Movement.SamusTerrain;Samus:&SuperMetroid.Core.Samus.SamusState;FrameCounter:int;}");
        }
    }

    private sealed partial class StartingPhase : SamusBombJumpPhase, IStateGraphNode
    {
        /// <summary>
        /// Entry frame: Start needs only Samus's current state, so the terrain and frame counter in
        /// the update are not used.
        /// </summary>
        internal override BombJumpMovementResult Run(SamusBombJumpUpdate update)
        {
            return SamusBombJumpMovement.Start(update.Samus);
        }

        /// <summary>
        /// Writes the base group first and then this phase's own empty group, which is the order
        /// the restore constructor reads them in.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_StartingPhase(IStateGraphWriter __writer)
        {
            __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase(__writer);
            __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_StartingPhase(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_StartingPhase(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_StartingPhase(IStateGraphVisitor __visitor)
        {
        }

        /// <summary>
        /// Visits base children first and then its own, and both sets are empty for this phase.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_StartingPhase(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_StartingPhase(__visitor);
        }

        /// <summary>
        /// Builds the instance held by the Starting property.
        /// </summary>
        public StartingPhase()
        {
        }

        /// <summary>
        /// The base constructor has already passed this object to Created and read the base group.
        /// Here the reader is told again and the phase's own empty group is read, matching the
        /// second group written.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private StartingPhase(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(0);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(StartingPhase)))
            {
                return;
            }

            // Passes null as the last argument, where the update passes its shape string, because
            // this phase writes no values.
            __registry.Node<StartingPhase>(
                new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusBombJumpPhase+StartingPhase", Array.Empty<System.Type>()),
                (__writer, __value) =>
                {
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_StartingPhase(__writer);
                },
                __reader => new StartingPhase(__reader, default),
                (__value, __visitor) =>
                {
                    __value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_StartingPhase(__visitor);
                },
                null);
        }
    }

    private sealed partial class RisingPhase : SamusBombJumpPhase, IStateGraphNode
    {
        internal override BombJumpMovementResult Run(SamusBombJumpUpdate update)
        {
            // Step receives all three update values, where Start receives only Samus.
            return SamusBombJumpMovement.Step(update.Terrain, update.Samus, update.FrameCounter);
        }

        /// <summary>
        /// Writes the base group and then this phase's empty group, in the order the restore
        /// constructor below reads them.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_RisingPhase(IStateGraphWriter __writer)
        {
            __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase(__writer);
            __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_RisingPhase(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_RisingPhase(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_RisingPhase(IStateGraphVisitor __visitor)
        {
        }

        /// <summary>
        /// Visits the base part and then this phase's own part, and neither holds children.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_RisingPhase(IStateGraphVisitor __visitor)
        {
            __StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase(__visitor);
            __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_RisingPhase(__visitor);
        }

        /// <summary>
        /// Builds the instance held by the Rising property.
        /// </summary>
        public RisingPhase()
        {
        }

        /// <summary>
        /// Reader-based constructor used by the registered factory. The base call reads the first
        /// empty group, and this body reads the second.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
        private RisingPhase(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
        {
            __reader.Created(this);
            __reader.Fields(0);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(RisingPhase)))
            {
                return;
            }

            // Registered like the Starting phase, with a restore-order writer, a reader factory, a
            // visitor and no shape string.
            __registry.Node<RisingPhase>(
                new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusBombJumpPhase+RisingPhase", Array.Empty<System.Type>()),
                (__writer, __value) =>
                {
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_RisingPhase(__writer);
                },
                __reader => new RisingPhase(__reader, default),
                (__value, __visitor) =>
                {
                    __value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusBombJumpPhase_RisingPhase(__visitor);
                },
                null);
        }
    }
}
