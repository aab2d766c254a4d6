/*
 * Models how a shutter enemy is triggered as a closed set of immutable records, and describes them
 * to a state-graph registry so they can be written, rebuilt and visited. The abstract
 * ShutterTrigger carries the ShutterTriggerMode. Timer adds a Wait value, HorizontalProximity adds
 * a Distance, and the private Plain covers the modes that take no value and is reached only
 * through the three static instances. Callers branch on a trigger through Match, which sends each
 * record to its own method on a ShutterTriggerCases. Registration starts at the base
 * __StateRegister, which declares the mode enum, each nested record and a catalog of the shared
 * instances.
 */
#nullable disable
using System;
using System.Runtime.CompilerServices;
namespace SuperMetroid.Core.Enemies.Shutters
{
    public abstract partial record ShutterTrigger(ShutterTriggerMode Mode) : IStateGraphNode
    {
        /// <summary>
        /// Two descriptors name the same Mode value: the plain "Mode" is used for the own-field
        /// block, and the parenthesised "(Mode)" marks it as the constructor argument in the
        /// restore-order block.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_0 = new StateGraphField("SuperMetroid.Core.Enemies.Shutters.ShutterTrigger", "Mode");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_0 = new StateGraphField("SuperMetroid.Core.Enemies.Shutters.ShutterTrigger", "(Mode)");
        /// <summary>
        /// Each derived record overrides this to call the ShutterTriggerCases method for its own
        /// type, so callers handle every kind of trigger in one cases object instead of testing
        /// types.
        /// </summary>
        internal abstract TResult Match<TContext, TResult>(ShutterTriggerCases<TContext, TResult> cases, TContext context);
        protected ShutterTriggerMode __StateArgument_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_0()
        {
            return Mode;
        }
        /// <summary>
        /// Writes the constructor argument block first, as one field under "(Mode)", and then the
        /// own-field block, so the value needed to construct the record comes before the fields
        /// checked on restore.
        /// </summary>
        protected void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_0);
            __writer.WriteEnum<ShutterTriggerMode>(Mode);
            __StateWriteOwn_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger(__writer);
        }
        protected void __StateWriteOwn_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_0);
            __writer.WriteEnum<ShutterTriggerMode>(Mode);
        }
        /// <summary>
        /// For this type it writes the same single Mode field as the own-field writer. The derived
        /// restore-order writers call it last so the base field follows their own.
        /// </summary>
        protected void __StateWriteOwnAll_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger(IStateGraphWriter __writer)
        {
            __writer.Fields(1);
            __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_0);
            __writer.WriteEnum<ShutterTriggerMode>(Mode);
        }
        /// <summary>
        /// Empty because Mode is an enum and links to no other node, so there is nothing for a
        /// visitor to walk into.
        /// </summary>
        protected void __StateVisitOwn_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger(IStateGraphVisitor __visitor)
        {
        }
        protected void __StateVisit_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger(__visitor);
        }
        /// <summary>
        /// Reads one field under the plain "Mode" descriptor, which matches the layout written by
        /// the own-field writers.
        /// </summary>
        protected void __StateRestoreOwn_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger(IStateGraphReader __reader)
        {
            __reader.Fields(1);
            __reader.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_0);
            // The current Mode is handed to the reader rather than assigned, since Mode is fixed
            // by the constructor that built the record.
            __reader.Fixed<ShutterTriggerMode>(Mode);
        }
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }
        /// <summary>
        /// Declares the whole hierarchy: the base name, the mode enum, each nested record and then
        /// the catalog of shared instances.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Begin reports false when this type has already been started on the registry, which
            // stops repeated or re-entrant registration from adding it twice.
            if (!__registry.Begin(typeof(ShutterTrigger)))
            {
                return;
            }
            __registry.Name(typeof(ShutterTrigger), new StateGraphName("SuperMetroid.Core.Enemies.Shutters.ShutterTrigger"));
            __registry.Enum<ShutterTriggerMode>(new StateGraphName("SuperMetroid.Core.Enemies.Shutters.ShutterTriggerMode"), false);
            // Each nested record runs its own Begin check, so calling these again after one of
            // them has registered through Describe does nothing.
            ShutterTrigger.Timer.__StateRegister(__registry);
            ShutterTrigger.HorizontalProximity.__StateRegister(__registry);
            ShutterTrigger.Plain.__StateRegister(__registry);
            // The catalog pairs each name with a lambda rather than a value, so the registry reads
            // the static property only when it needs the instance.
            __registry.Catalog(typeof(ShutterTrigger), new StateGraphName("SuperMetroid.Core.Enemies.Shutters.ShutterTrigger"), new StateGraphCatalogMember("Immediate", () =>Immediate), new StateGraphCatalogMember("OneShotReaction", () =>OneShotReaction), new StateGraphCatalogMember("RepeatableReaction", () =>RepeatableReaction));
        }
        /// <summary>
        /// Shared instances for the three modes that carry no extra value. Plain is private, so
        /// these properties are the only way outside code can get one.
        /// </summary>
        public static ShutterTrigger Immediate { get; } = new Plain(ShutterTriggerMode.Immediate);
        public static ShutterTrigger OneShotReaction { get; } = new Plain(ShutterTriggerMode.OneShotReaction);
        public static ShutterTrigger RepeatableReaction { get; } = new Plain(ShutterTriggerMode.RepeatableReaction);
        /// <summary>
        /// Its initializer runs during the type's static initialization, so Mark is called for
        /// ShutterTrigger when the type is first used; the result is only kept in this field.
        /// </summary>
        private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(ShutterTrigger));
        public sealed partial record Timer(int Wait) : ShutterTrigger(ShutterTriggerMode.Timer), IStateGraphNode
        {
            /// <summary>
            /// The argument descriptor "(Wait)" and the own-field descriptor "Wait" label the one
            /// Wait value in its two blocks, following the same pattern as the base Mode
            /// descriptors.
            /// </summary>
            private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_Timer_0 = new StateGraphField("SuperMetroid.Core.Enemies.Shutters.ShutterTrigger+Timer", "Wait");
            private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_Timer_0 = new StateGraphField("SuperMetroid.Core.Enemies.Shutters.ShutterTrigger+Timer", "(Wait)");
            /// <summary>
            /// Ensure.NotNull checks cases before dispatch. A Timer always goes to the Timer case,
            /// whose Mode is ShutterTriggerMode.Timer.
            /// </summary>
            internal override TResult Match<TContext, TResult>(ShutterTriggerCases<TContext, TResult> cases, TContext context)
            {
                return Ensure.NotNull(cases, nameof(cases)).Timer(this, context);
            }
            /// <summary>
            /// For new Timer(30) this writes (Wait)=30, then the own block Wait=30, then the base
            /// block Mode=Timer: three blocks of one field each.
            /// </summary>
            private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_Timer(IStateGraphWriter __writer)
            {
                __writer.Fields(1);
                __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_Timer_0);
                __writer.WriteScalar<int>(Wait);
                __StateWriteOwn_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_Timer(__writer);
                // The base fields are appended through the all-fields writer, not the base
                // restore-order writer, so Mode appears only once, as an own field.
                __StateWriteOwnAll_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger(__writer);
            }
            private void __StateWriteOwn_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_Timer(IStateGraphWriter __writer)
            {
                __writer.Fields(1);
                __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_Timer_0);
                __writer.WriteScalar<int>(Wait);
            }
            private void __StateVisitOwn_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_Timer(IStateGraphVisitor __visitor)
            {
            }
            /// <summary>
            /// Visits the base part before the Timer part; both are empty now, but the order stays
            /// fixed if either gains links.
            /// </summary>
            private void __StateVisit_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_Timer(IStateGraphVisitor __visitor)
            {
                __StateVisit_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger(__visitor);
                __StateVisitOwn_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_Timer(__visitor);
            }
            void IStateGraphNode.Describe(IStateGraphRegistry __registry)
            {
                __StateRegister(__registry);
            }
            /// <summary>
            /// new hides the base static method of the same name, so
            /// ShutterTrigger.Timer.__StateRegister reaches this version.
            /// </summary>
            internal static new void __StateRegister(IStateGraphRegistry __registry)
            {
                if (!__registry.Begin(typeof(Timer)))
                {
                    return;
                }
                // Registers three delegates: the writer uses the restore-order layout, the reader
                // builds a fresh Timer through the constructor that takes the reader and a default
                // second argument, and the visitor walks base then own parts.
                __registry.Node<Timer>(new StateGraphName("SuperMetroid.Core.Enemies.Shutters.ShutterTrigger+Timer"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_Timer(__writer), static (__reader) => new Timer(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_Timer(__visitor));
            }
        }
        public sealed partial record HorizontalProximity(int Distance) : ShutterTrigger(ShutterTriggerMode.HorizontalProximity), IStateGraphNode
        {
            /// <summary>
            /// Distance is labelled the same two ways as Wait in Timer, as the constructor argument
            /// and as an own field.
            /// </summary>
            private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_HorizontalProximity_0 = new StateGraphField("SuperMetroid.Core.Enemies.Shutters.ShutterTrigger+HorizontalProximity", "Distance");
            private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_HorizontalProximity_0 = new StateGraphField("SuperMetroid.Core.Enemies.Shutters.ShutterTrigger+HorizontalProximity", "(Distance)");
            internal override TResult Match<TContext, TResult>(ShutterTriggerCases<TContext, TResult> cases, TContext context)
            {
                return Ensure.NotNull(cases, nameof(cases)).HorizontalProximity(this, context);
            }
            /// <summary>
            /// For new HorizontalProximity(64) this writes (Distance)=64, Distance=64, and then
            /// Mode=HorizontalProximity.
            /// </summary>
            private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_HorizontalProximity(IStateGraphWriter __writer)
            {
                __writer.Fields(1);
                __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_HorizontalProximity_0);
                __writer.WriteScalar<int>(Distance);
                __StateWriteOwn_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_HorizontalProximity(__writer);
                __StateWriteOwnAll_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger(__writer);
            }
            private void __StateWriteOwn_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_HorizontalProximity(IStateGraphWriter __writer)
            {
                __writer.Fields(1);
                __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_HorizontalProximity_0);
                __writer.WriteScalar<int>(Distance);
            }
            private void __StateVisitOwn_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_HorizontalProximity(IStateGraphVisitor __visitor)
            {
            }
            private void __StateVisit_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_HorizontalProximity(IStateGraphVisitor __visitor)
            {
                __StateVisit_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger(__visitor);
                __StateVisitOwn_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_HorizontalProximity(__visitor);
            }
            void IStateGraphNode.Describe(IStateGraphRegistry __registry)
            {
                __StateRegister(__registry);
            }
            internal static new void __StateRegister(IStateGraphRegistry __registry)
            {
                if (!__registry.Begin(typeof(HorizontalProximity)))
                {
                    return;
                }
                __registry.Node<HorizontalProximity>(new StateGraphName("SuperMetroid.Core.Enemies.Shutters.ShutterTrigger+HorizontalProximity"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_HorizontalProximity(__writer), static (__reader) => new HorizontalProximity(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_HorizontalProximity(__visitor));
            }
        }
        private sealed partial record Plain(ShutterTriggerMode Mode) : ShutterTrigger(Mode), IStateGraphNode
        {
            /// <summary>
            /// Only an argument descriptor is needed: since the base already has a Mode property of
            /// this type, the record parameter is passed up instead of creating a second property,
            /// and Plain has no field of its own.
            /// </summary>
            private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_Plain_0 = new StateGraphField("SuperMetroid.Core.Enemies.Shutters.ShutterTrigger+Plain", "(Mode)");
            internal override TResult Match<TContext, TResult>(ShutterTriggerCases<TContext, TResult> cases, TContext context)
            {
                return Ensure.NotNull(cases, nameof(cases)).Plain(this, context);
            }
            /// <summary>
            /// For the Immediate instance this writes (Mode)=Immediate, then an empty own block,
            /// and then the base block Mode=Immediate.
            /// </summary>
            private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_Plain(IStateGraphWriter __writer)
            {
                __writer.Fields(1);
                __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_Plain_0);
                __writer.WriteEnum<ShutterTriggerMode>(Mode);
                __StateWriteOwn_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_Plain(__writer);
                __StateWriteOwnAll_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger(__writer);
            }
            private void __StateWriteOwn_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_Plain(IStateGraphWriter __writer)
            {
                // An empty own block still records a count of zero, so the block layout stays the
                // same as for records that do have own fields.
                __writer.Fields(0);
            }
            private void __StateVisitOwn_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_Plain(IStateGraphVisitor __visitor)
            {
            }
            private void __StateVisit_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_Plain(IStateGraphVisitor __visitor)
            {
                __StateVisit_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger(__visitor);
                __StateVisitOwn_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_Plain(__visitor);
            }
            void IStateGraphNode.Describe(IStateGraphRegistry __registry)
            {
                __StateRegister(__registry);
            }
            internal new static void __StateRegister(IStateGraphRegistry __registry)
            {
                if (!__registry.Begin(typeof(Plain)))
                {
                    return;
                }
                __registry.Node<Plain>(new StateGraphName("SuperMetroid.Core.Enemies.Shutters.ShutterTrigger+Plain"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_Plain(__writer), static (__reader) => new Plain(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Shutters_ShutterTrigger_Plain(__visitor));
                // The enum is declared again here so that registering Plain directly through
                // Describe also declares ShutterTriggerMode, even when the base __StateRegister
                // has not run.
                __registry.Enum<ShutterTriggerMode>(new StateGraphName("SuperMetroid.Core.Enemies.Shutters.ShutterTriggerMode"), false);
            }
        }
    }
}
