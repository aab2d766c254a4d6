/*
 * Defines the door-transition phase as a closed record tree and tells a state-graph registry how
 * to name, write, rebuild and visit each record in it. The abstract root has three nested
 * subtypes: Inactive, Complete, and an abstract Running that holds fifteen sealed step records.
 * Registering the root walks down the whole tree, so one call describes all nineteen types. Each
 * concrete record gives the registry three static delegates: a writer that runs the restore-order
 * chain, a factory that calls a private reader constructor, and a visitor. Writes and reads both
 * go from root to leaf and pass a Fields count of 0 at each level, so the two sequences stay
 * aligned only while they change together.
 */
#pragma warning disable CA1812, CS0169, SM_R02, SM025, SM026

using System;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;

using SuperMetroid.Core;

namespace SuperMetroid.Core.Rooms.Doors
{
    public abstract partial record DoorTransitionPhase : IStateGraphNode
    {
        /// <summary>
        /// Top of every write chain. Each concrete record's restore-order writer reaches this
        /// method first, either directly (Inactive, Complete) or through Running's method, so the
        /// root's part always comes first in the stream. That matches the restore side, where the
        /// base constructor runs before any derived one.
        /// </summary>
        protected void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase(IStateGraphWriter __writer)
        {
            // The root has no base record to write first, so its restore order is just its own
            // part.
            __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase(__writer);
        }

        /// <summary>
        /// Writes only the root level's part: a Fields count of 0. The restore constructor mirrors
        /// it with reader.Fields(0). Changing the count on one side only would shift every later
        /// read for Running's level and the step's level.
        /// </summary>
        protected void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        /// <summary>
        /// Writes the same Fields count of 0 as the own-part writer, so at this level the two
        /// methods produce identical output.
        /// </summary>
        protected void __StateWriteOwnAll_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase(IStateGraphWriter __writer)
        {
            __writer.Fields(0);
        }

        /// <summary>
        /// Empty body: the root level gives the visitor nothing to walk into.
        /// </summary>
        protected void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase(IStateGraphVisitor __visitor)
        {
        }

        /// <summary>
        /// Visit entry for the root level. Each derived visit method calls its parent's visit
        /// method before its own part, so visiting runs root to leaf, the same order as writing.
        /// </summary>
        protected void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase(__visitor);
        }

        /// <summary>
        /// Reads the root's Fields count of 0 and pairs with the own-part writer. The restore
        /// constructor below makes the same call inline rather than through this method.
        /// </summary>
        protected void __StateRestoreOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase(IStateGraphReader __reader)
        {
            __reader.Fields(0);
        }

        /// <summary>
        /// Plain construction path, reached from the derived records' parameterless constructors;
        /// it takes no reader and reads nothing.
        /// </summary>
        protected DoorTransitionPhase()
        {
        }

        /// <summary>
        /// SetsRequiredMembers tells the compiler this constructor sets any required members, so
        /// derived constructors can chain to it and callers need no object initializer.
        /// </summary>
        [SetsRequiredMembers]
        protected DoorTransitionPhase(IStateGraphReader __reader, StateGraphRestore __restore)
        {
            // Created comes before Fields at this level. This base constructor runs before any
            // derived body, so this call is the first of several Created calls made with the same
            // instance: two for Inactive or Complete, three for a Running step.
            __reader.Created(this);
            // First read in every restore sequence. For a step such as WaitForSoundQueues, the
            // reads go root Fields(0), Running Fields(0), then the step's Fields(0), matching the
            // three writes its restore-order writer makes.
            __reader.Fields(0);
        }

        /// <summary>
        /// Explicit interface member that forwards to the root's static register method, which
        /// registers the root and then walks into every nested record.
        /// </summary>
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        /// <summary>
        /// Registers the root under a name only, through Name rather than Node. An abstract record
        /// has no instances to create, so it gets no writer, factory or visitor. It then hands off
        /// to the three direct subtypes.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Begin gates the whole method. When it returns false, this call names nothing and
            // registers no subtype, so the tree walk stops at this type.
            if (!__registry.Begin(typeof(DoorTransitionPhase)))
            {
                return;
            }

            // The name text joins outer and nested types with '+', the form the runtime uses in a
            // nested type's full name; every nested record below follows the same pattern. The
            // second argument is an empty Type array here and everywhere else in this tree.
            __registry.Name(typeof(DoorTransitionPhase), new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorTransitionPhase", Array.Empty<Type>()));
            // Subtypes reach the registry in the order Inactive, Complete, Running. Running's
            // register method continues down to its fifteen steps.
            Inactive.__StateRegister(__registry);
            Complete.__StateRegister(__registry);
            Running.__StateRegister(__registry);
        }

        public sealed partial record Inactive : DoorTransitionPhase, IStateGraphNode
        {
            /// <summary>
            /// Full write order for Inactive: the root part, then Inactive's own part, which is two
            /// Fields(0) calls. The private constructor reads them back in the same order because
            /// the root constructor runs first.
            /// </summary>
            private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Inactive(IStateGraphWriter __writer)
            {
                __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase(__writer);
                // Inactive's part goes after the root's; reversing these two calls would not match
                // the constructor order on restore.
                __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Inactive(__writer);
            }

            /// <summary>
            /// Inactive's own part is a Fields count of 0 and pairs with the reader.Fields(0) call
            /// in its private constructor.
            /// </summary>
            private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Inactive(IStateGraphWriter __writer)
            {
                __writer.Fields(0);
            }

            /// <summary>
            /// Empty body: Inactive adds nothing for a visitor at its own level.
            /// </summary>
            private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Inactive(IStateGraphVisitor __visitor)
            {
            }

            /// <summary>
            /// Visits the root level first, then Inactive's own part. The visitor delegate
            /// registered below calls this method.
            /// </summary>
            private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Inactive(IStateGraphVisitor __visitor)
            {
                __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase(__visitor);
                __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Inactive(__visitor);
            }

            /// <summary>
            /// Public constructor for ordinary code. The reader constructor below is private and is
            /// reached only through the factory delegate in this type's register method.
            /// </summary>
            public Inactive()
            {
            }

            /// <summary>
            /// Marks the reader constructor as setting required members, the same way the root's
            /// reader constructor is marked.
            /// </summary>
            [SetsRequiredMembers]
            private Inactive(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
            {
                // Runs after the root constructor has already reported this instance and read the
                // root's count. That makes these the second Created and second Fields(0) in
                // Inactive's restore sequence.
                __reader.Created(this);
                __reader.Fields(0);
            }

            /// <summary>
            /// Inactive lists IStateGraphNode again, so an interface call to Describe on an
            /// Inactive value lands here. It registers Inactive alone and does not climb back to
            /// the root.
            /// </summary>
            void IStateGraphNode.Describe(IStateGraphRegistry __registry)
            {
                __StateRegister(__registry);
            }

            /// <summary>
            /// new hides the root's static register method of the same name. Static methods are not
            /// virtual, so the method that runs is picked by the type named at the call site, as in
            /// the root's calls to Inactive, Complete and Running.
            /// </summary>
            internal static new void __StateRegister(IStateGraphRegistry __registry)
            {
                // Same Begin gate as the root: a false result skips Inactive's node registration
                // entirely.
                if (!__registry.Begin(typeof(Inactive)))
                {
                    return;
                }

                // Concrete types register through Node with a name, a writer delegate, a factory
                // delegate, a visitor delegate and a final null. The lambdas are static and
                // capture nothing, so one set of delegates serves every Inactive value.
                __registry.Node(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorTransitionPhase+Inactive", Array.Empty<Type>()), static (__writer, __value) =>
                {
                    // The writer delegate sends the value through its restore-order chain: root
                    // part, then Inactive's.
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Inactive(__writer);
                }, static __reader =>
                {
                    // The factory builds Inactive from the reader and passes default
                    // StateGraphRestore. The constructors in this tree only hand that argument on
                    // to their base and never read it themselves.
                    return new Inactive(__reader, default(StateGraphRestore));
                }, static (__value, __visitor) =>
                {
                    // The visitor delegate starts the root-then-Inactive visit chain.
                    __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Inactive(__visitor);
                }, null);
            }
        }

        public sealed partial record Complete : DoorTransitionPhase, IStateGraphNode
        {
            /// <summary>
            /// Complete has the same two-level write order as Inactive: root part, then Complete's
            /// own, so two Fields(0) writes in total.
            /// </summary>
            private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Complete(IStateGraphWriter __writer)
            {
                __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase(__writer);
                __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Complete(__writer);
            }

            /// <summary>
            /// Complete's own Fields count of 0, read back by the matching call in its private
            /// constructor.
            /// </summary>
            private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Complete(IStateGraphWriter __writer)
            {
                __writer.Fields(0);
            }

            /// <summary>
            /// Empty body: no values at Complete's level to visit.
            /// </summary>
            private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Complete(IStateGraphVisitor __visitor)
            {
            }

            /// <summary>
            /// Root part first, then Complete's part, mirroring the write order.
            /// </summary>
            private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Complete(IStateGraphVisitor __visitor)
            {
                __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase(__visitor);
                __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Complete(__visitor);
            }

            /// <summary>
            /// Public constructor for building a Complete phase in normal code.
            /// </summary>
            public Complete()
            {
            }

            [SetsRequiredMembers]
            private Complete(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
            {
                // Second Created and Fields(0) pair in Complete's restore sequence; the root
                // constructor has already done the first.
                __reader.Created(this);
                __reader.Fields(0);
            }

            /// <summary>
            /// An interface call on a Complete value dispatches here because Complete re-lists
            /// IStateGraphNode, so only Complete is registered through this path.
            /// </summary>
            void IStateGraphNode.Describe(IStateGraphRegistry __registry)
            {
                __StateRegister(__registry);
            }

            /// <summary>
            /// Hides the root's register method; the root calls this one by naming Complete
            /// explicitly.
            /// </summary>
            internal static new void __StateRegister(IStateGraphRegistry __registry)
            {
                // When Begin returns false, Complete's node is not registered again from this
                // call.
                if (!__registry.Begin(typeof(Complete)))
                {
                    return;
                }

                // The name text is the root's full name plus "+Complete". The delegates are static
                // and take the value as a parameter instead of capturing it.
                __registry.Node(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorTransitionPhase+Complete", Array.Empty<Type>()), static (__writer, __value) =>
                {
                    // Writes the root part, then Complete's part.
                    __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Complete(__writer);
                }, static __reader =>
                {
                    // The factory delegate is the only path in this tree to Complete's private
                    // reader constructor.
                    return new Complete(__reader, default(StateGraphRestore));
                }, static (__value, __visitor) =>
                {
                    // Visits the root part, then Complete's part.
                    __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Complete(__visitor);
                }, null);
            }
        }

        public abstract partial record Running : DoorTransitionPhase, IStateGraphNode
        {
            /// <summary>
            /// Middle link in every step's write chain: root part first, then Running's part. Each
            /// step's own writer then adds the third, for three Fields(0) writes per step.
            /// </summary>
            protected void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(IStateGraphWriter __writer)
            {
                __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase(__writer);
                // Running's part sits between the root's and the step's, matching the constructor
                // order base, Running, step.
                __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__writer);
            }

            /// <summary>
            /// Running's own Fields count of 0. It pairs with the second reader.Fields(0) in a
            /// step's restore sequence, the call made in Running's reader constructor.
            /// </summary>
            protected void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(IStateGraphWriter __writer)
            {
                __writer.Fields(0);
            }

            /// <summary>
            /// Gives the same Fields count of 0 as Running's own-part writer, so at this level the
            /// two outputs are the same.
            /// </summary>
            protected void __StateWriteOwnAll_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(IStateGraphWriter __writer)
            {
                __writer.Fields(0);
            }

            /// <summary>
            /// Empty body: Running contributes nothing to a visit at its own level.
            /// </summary>
            protected void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(IStateGraphVisitor __visitor)
            {
            }

            /// <summary>
            /// Visits the root level, then Running's; each step's visit method calls this before
            /// its own part.
            /// </summary>
            protected void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(IStateGraphVisitor __visitor)
            {
                __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase(__visitor);
                __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__visitor);
            }

            /// <summary>
            /// Reads Running's Fields count of 0, the pair of the own-part writer. Running's reader
            /// constructor makes the same read inline.
            /// </summary>
            protected void __StateRestoreOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(IStateGraphReader __reader)
            {
                __reader.Fields(0);
            }

            /// <summary>
            /// Protected, since Running is abstract. Only the fifteen nested step records construct
            /// through it.
            /// </summary>
            protected Running()
            {
            }

            /// <summary>
            /// Marks Running's reader constructor as setting required members so the step
            /// constructors can chain to it.
            /// </summary>
            [SetsRequiredMembers]
            protected Running(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
            {
                // Runs after the root constructor, so for any step this is the second Created with
                // the same instance. The step's own constructor makes the third.
                __reader.Created(this);
                // Second of the three Fields(0) reads for a step, after the root's and before the
                // step's.
                __reader.Fields(0);
            }

            /// <summary>
            /// Only reached when Describe dispatches to Running's implementation, and Running
            /// cannot be instantiated itself. An interface call on a step value lands on that
            /// step's own Describe instead.
            /// </summary>
            void IStateGraphNode.Describe(IStateGraphRegistry __registry)
            {
                __StateRegister(__registry);
            }

            /// <summary>
            /// Names Running without a writer, factory or visitor, then registers all fifteen
            /// steps. The root calls this method last, after Inactive and Complete.
            /// </summary>
            internal static new void __StateRegister(IStateGraphRegistry __registry)
            {
                // A false result from Begin stops registration of Running and all fifteen of its
                // steps from this call.
                if (!__registry.Begin(typeof(Running)))
                {
                    return;
                }

                // The name text uses one '+' for Running inside the root; each step's name adds a
                // second '+'.
                __registry.Name(typeof(Running), new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorTransitionPhase+Running", Array.Empty<Type>()));
                // Steps reach the registry in the listed order, from WaitForSoundQueues to
                // FadeInDestinationRoom. This is registration order only; nothing in this method
                // moves a phase from one step to the next.
                WaitForSoundQueues.__StateRegister(__registry);
                FadeOutSourceRoom.__StateRegister(__registry);
                BeginDoorDisplay.__StateRegister(__registry);
                AlignSourceCamera.__StateRegister(__registry);
                DestinationSetupWait.__StateRegister(__registry);
                MoveToDoorScrollStart.__StateRegister(__registry);
                PlaceSamusInDestination.__StateRegister(__registry);
                LoadDestinationRoom.__StateRegister(__registry);
                WaitForDoorOpeningScroll.__StateRegister(__registry);
                AlignSamusWithDoorway.__StateRegister(__registry);
                StepDestinationBlockAnimations.__StateRegister(__registry);
                WaitForMusicQueue.__StateRegister(__registry);
                FinishDoorOpeningScroll.__StateRegister(__registry);
                DrawFirstDestinationFrame.__StateRegister(__registry);
                FadeInDestinationRoom.__StateRegister(__registry);
            }

            public sealed partial record WaitForSoundQueues : Running, IStateGraphNode
            {
                /// <summary>
                /// Worked write trace for this step: the root writes Fields(0), Running writes
                /// Fields(0), then this step writes Fields(0). The reader constructor chain reads
                /// the same three counts in the same order.
                /// </summary>
                private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_WaitForSoundQueues(IStateGraphWriter __writer)
                {
                    __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__writer);
                    __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_WaitForSoundQueues(__writer);
                }

                /// <summary>
                /// The third and last Fields(0) in WaitForSoundQueues' write sequence.
                /// </summary>
                private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_WaitForSoundQueues(IStateGraphWriter __writer)
                {
                    __writer.Fields(0);
                }

                private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_WaitForSoundQueues(IStateGraphVisitor __visitor)
                {
                }

                /// <summary>
                /// Visit trace: the root's empty part, Running's empty part, then this step's empty
                /// part, in that order.
                /// </summary>
                private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_WaitForSoundQueues(IStateGraphVisitor __visitor)
                {
                    __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__visitor);
                    __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_WaitForSoundQueues(__visitor);
                }

                /// <summary>
                /// Public constructor for creating this step in ordinary code.
                /// </summary>
                public WaitForSoundQueues()
                {
                }

                [SetsRequiredMembers]
                private WaitForSoundQueues(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
                {
                    // Third Created call with this instance, after the root and Running
                    // constructors have each made one.
                    __reader.Created(this);
                    // Third read, pairing with the step's own-part writer.
                    __reader.Fields(0);
                }

                void IStateGraphNode.Describe(IStateGraphRegistry __registry)
                {
                    __StateRegister(__registry);
                }

                /// <summary>
                /// Registered first among Running's steps. The Begin check below applies to this
                /// type alone.
                /// </summary>
                internal static new void __StateRegister(IStateGraphRegistry __registry)
                {
                    if (!__registry.Begin(typeof(WaitForSoundQueues)))
                    {
                        return;
                    }

                    // The name text has two '+' separators, root+Running+step, the same shape
                    // every step uses.
                    __registry.Node(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorTransitionPhase+Running+WaitForSoundQueues", Array.Empty<Type>()), static (__writer, __value) =>
                    {
                        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_WaitForSoundQueues(__writer);
                    }, static __reader =>
                    {
                        // The factory passes default StateGraphRestore down through Running to the
                        // root constructor.
                        return new WaitForSoundQueues(__reader, default(StateGraphRestore));
                    }, static (__value, __visitor) =>
                    {
                        __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_WaitForSoundQueues(__visitor);
                    }, null);
                }
            }

            public sealed partial record FadeOutSourceRoom : Running, IStateGraphNode
            {
                /// <summary>
                /// Same three-level write order as every step: root, Running, then
                /// FadeOutSourceRoom.
                /// </summary>
                private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_FadeOutSourceRoom(IStateGraphWriter __writer)
                {
                    __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__writer);
                    __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_FadeOutSourceRoom(__writer);
                }

                /// <summary>
                /// This step's own count of 0, read back as the last read in its constructor chain.
                /// </summary>
                private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_FadeOutSourceRoom(IStateGraphWriter __writer)
                {
                    __writer.Fields(0);
                }

                private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_FadeOutSourceRoom(IStateGraphVisitor __visitor)
                {
                }

                /// <summary>
                /// Runs Running's visit chain first, which itself runs the root's, so this step's
                /// own part is visited last.
                /// </summary>
                private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_FadeOutSourceRoom(IStateGraphVisitor __visitor)
                {
                    __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__visitor);
                    __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_FadeOutSourceRoom(__visitor);
                }

                /// <summary>
                /// Public constructor; restore goes through the private reader constructor instead.
                /// </summary>
                public FadeOutSourceRoom()
                {
                }

                [SetsRequiredMembers]
                private FadeOutSourceRoom(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
                {
                    // Created here follows the same calls in the root and Running constructors,
                    // all with the same instance.
                    __reader.Created(this);
                    __reader.Fields(0);
                }

                /// <summary>
                /// FadeOutSourceRoom re-lists IStateGraphNode, so Describe on its values lands here
                /// and registers this step only.
                /// </summary>
                void IStateGraphNode.Describe(IStateGraphRegistry __registry)
                {
                    __StateRegister(__registry);
                }

                internal static new void __StateRegister(IStateGraphRegistry __registry)
                {
                    // When Begin returns false this step is skipped, and no other type is
                    // affected.
                    if (!__registry.Begin(typeof(FadeOutSourceRoom)))
                    {
                        return;
                    }

                    // Static delegates that write, build and visit FadeOutSourceRoom, with null as
                    // the final argument as in every Node call here.
                    __registry.Node(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorTransitionPhase+Running+FadeOutSourceRoom", Array.Empty<Type>()), static (__writer, __value) =>
                    {
                        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_FadeOutSourceRoom(__writer);
                    }, static __reader =>
                    {
                        return new FadeOutSourceRoom(__reader, default(StateGraphRestore));
                    }, static (__value, __visitor) =>
                    {
                        __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_FadeOutSourceRoom(__visitor);
                    }, null);
                }
            }

            public sealed partial record BeginDoorDisplay : Running, IStateGraphNode
            {
                /// <summary>
                /// Write chain for BeginDoorDisplay: Running's restore-order writer covers the
                /// first two levels, then this step's own part follows.
                /// </summary>
                private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_BeginDoorDisplay(IStateGraphWriter __writer)
                {
                    __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__writer);
                    __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_BeginDoorDisplay(__writer);
                }

                /// <summary>
                /// BeginDoorDisplay's own Fields count of 0.
                /// </summary>
                private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_BeginDoorDisplay(IStateGraphWriter __writer)
                {
                    __writer.Fields(0);
                }

                private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_BeginDoorDisplay(IStateGraphVisitor __visitor)
                {
                }

                /// <summary>
                /// Root, Running, then step: the same visiting order the writer uses.
                /// </summary>
                private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_BeginDoorDisplay(IStateGraphVisitor __visitor)
                {
                    __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__visitor);
                    __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_BeginDoorDisplay(__visitor);
                }

                /// <summary>
                /// Public construction path for this step.
                /// </summary>
                public BeginDoorDisplay()
                {
                }

                [SetsRequiredMembers]
                private BeginDoorDisplay(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
                {
                    // Reached only from the factory delegate below, since this constructor is
                    // private. The base constructors have already made their Created and Fields
                    // calls.
                    __reader.Created(this);
                    __reader.Fields(0);
                }

                void IStateGraphNode.Describe(IStateGraphRegistry __registry)
                {
                    __StateRegister(__registry);
                }

                /// <summary>
                /// Hides Running's register method; Running calls this one by naming
                /// BeginDoorDisplay.
                /// </summary>
                internal static new void __StateRegister(IStateGraphRegistry __registry)
                {
                    if (!__registry.Begin(typeof(BeginDoorDisplay)))
                    {
                        return;
                    }

                    __registry.Node(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorTransitionPhase+Running+BeginDoorDisplay", Array.Empty<Type>()), static (__writer, __value) =>
                    {
                        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_BeginDoorDisplay(__writer);
                    }, static __reader =>
                    {
                        // The factory delegate builds the record through its private reader
                        // constructor.
                        return new BeginDoorDisplay(__reader, default(StateGraphRestore));
                    }, static (__value, __visitor) =>
                    {
                        __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_BeginDoorDisplay(__visitor);
                    }, null);
                }
            }

            public sealed partial record AlignSourceCamera : Running, IStateGraphNode
            {
                /// <summary>
                /// Restore-order writer for AlignSourceCamera: three Fields(0) writes, from root to
                /// leaf.
                /// </summary>
                private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_AlignSourceCamera(IStateGraphWriter __writer)
                {
                    __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__writer);
                    __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_AlignSourceCamera(__writer);
                }

                /// <summary>
                /// Only this level's part; the two outer levels are written by the chained call
                /// before it.
                /// </summary>
                private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_AlignSourceCamera(IStateGraphWriter __writer)
                {
                    __writer.Fields(0);
                }

                private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_AlignSourceCamera(IStateGraphVisitor __visitor)
                {
                }

                /// <summary>
                /// Visit chain from the root down to this step.
                /// </summary>
                private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_AlignSourceCamera(IStateGraphVisitor __visitor)
                {
                    __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__visitor);
                    __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_AlignSourceCamera(__visitor);
                }

                /// <summary>
                /// Public constructor with no reader involved.
                /// </summary>
                public AlignSourceCamera()
                {
                }

                [SetsRequiredMembers]
                private AlignSourceCamera(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
                {
                    // Last of three Created calls for this instance during restore.
                    __reader.Created(this);
                    __reader.Fields(0);
                }

                void IStateGraphNode.Describe(IStateGraphRegistry __registry)
                {
                    __StateRegister(__registry);
                }

                internal static new void __StateRegister(IStateGraphRegistry __registry)
                {
                    // If Begin returns false, this method leaves the registry unchanged for
                    // AlignSourceCamera.
                    if (!__registry.Begin(typeof(AlignSourceCamera)))
                    {
                        return;
                    }

                    // Registers the concrete node; the writer, factory and visitor delegates below
                    // are each static.
                    __registry.Node(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorTransitionPhase+Running+AlignSourceCamera", Array.Empty<Type>()), static (__writer, __value) =>
                    {
                        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_AlignSourceCamera(__writer);
                    }, static __reader =>
                    {
                        return new AlignSourceCamera(__reader, default(StateGraphRestore));
                    }, static (__value, __visitor) =>
                    {
                        __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_AlignSourceCamera(__visitor);
                    }, null);
                }
            }

            public sealed partial record DestinationSetupWait : Running, IStateGraphNode
            {
                /// <summary>
                /// DestinationSetupWait writes the root part, then Running's, then its own, so its
                /// stream matches the read order of its constructor chain.
                /// </summary>
                private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_DestinationSetupWait(IStateGraphWriter __writer)
                {
                    __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__writer);
                    __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_DestinationSetupWait(__writer);
                }

                /// <summary>
                /// This step's count of 0, the counterpart of the last read in its constructor.
                /// </summary>
                private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_DestinationSetupWait(IStateGraphWriter __writer)
                {
                    __writer.Fields(0);
                }

                private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_DestinationSetupWait(IStateGraphVisitor __visitor)
                {
                }

                /// <summary>
                /// Visits the two outer levels, then this step's empty part.
                /// </summary>
                private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_DestinationSetupWait(IStateGraphVisitor __visitor)
                {
                    __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__visitor);
                    __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_DestinationSetupWait(__visitor);
                }

                /// <summary>
                /// Public constructor for ordinary code.
                /// </summary>
                public DestinationSetupWait()
                {
                }

                [SetsRequiredMembers]
                private DestinationSetupWait(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
                {
                    // The constructor chain has already run the root and Running bodies, so this
                    // is the step-level Created and Fields pair.
                    __reader.Created(this);
                    __reader.Fields(0);
                }

                void IStateGraphNode.Describe(IStateGraphRegistry __registry)
                {
                    __StateRegister(__registry);
                }

                internal static new void __StateRegister(IStateGraphRegistry __registry)
                {
                    // Begin gate for DestinationSetupWait alone.
                    if (!__registry.Begin(typeof(DestinationSetupWait)))
                    {
                        return;
                    }

                    // The name text is root, then Running, then DestinationSetupWait, joined by
                    // '+'.
                    __registry.Node(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorTransitionPhase+Running+DestinationSetupWait", Array.Empty<Type>()), static (__writer, __value) =>
                    {
                        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_DestinationSetupWait(__writer);
                    }, static __reader =>
                    {
                        return new DestinationSetupWait(__reader, default(StateGraphRestore));
                    }, static (__value, __visitor) =>
                    {
                        __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_DestinationSetupWait(__visitor);
                    }, null);
                }
            }

            public sealed partial record MoveToDoorScrollStart : Running, IStateGraphNode
            {
                /// <summary>
                /// Three-level write for MoveToDoorScrollStart: root, Running, then this step.
                /// </summary>
                private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_MoveToDoorScrollStart(IStateGraphWriter __writer)
                {
                    __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__writer);
                    __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_MoveToDoorScrollStart(__writer);
                }

                /// <summary>
                /// MoveToDoorScrollStart's own Fields count of 0.
                /// </summary>
                private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_MoveToDoorScrollStart(IStateGraphWriter __writer)
                {
                    __writer.Fields(0);
                }

                private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_MoveToDoorScrollStart(IStateGraphVisitor __visitor)
                {
                }

                /// <summary>
                /// Root-first visit chain, ending at this step's own empty part.
                /// </summary>
                private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_MoveToDoorScrollStart(IStateGraphVisitor __visitor)
                {
                    __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__visitor);
                    __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_MoveToDoorScrollStart(__visitor);
                }

                /// <summary>
                /// Public parameterless constructor, used wherever this step is built outside a
                /// restore.
                /// </summary>
                public MoveToDoorScrollStart()
                {
                }

                [SetsRequiredMembers]
                private MoveToDoorScrollStart(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
                {
                    // Step-level Created and Fields pair, after the two made by the base
                    // constructors.
                    __reader.Created(this);
                    __reader.Fields(0);
                }

                void IStateGraphNode.Describe(IStateGraphRegistry __registry)
                {
                    __StateRegister(__registry);
                }

                internal static new void __StateRegister(IStateGraphRegistry __registry)
                {
                    // Skips MoveToDoorScrollStart's node registration when Begin returns false.
                    if (!__registry.Begin(typeof(MoveToDoorScrollStart)))
                    {
                        return;
                    }

                    // Concrete registration with three static delegates and a trailing null.
                    __registry.Node(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorTransitionPhase+Running+MoveToDoorScrollStart", Array.Empty<Type>()), static (__writer, __value) =>
                    {
                        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_MoveToDoorScrollStart(__writer);
                    }, static __reader =>
                    {
                        return new MoveToDoorScrollStart(__reader, default(StateGraphRestore));
                    }, static (__value, __visitor) =>
                    {
                        __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_MoveToDoorScrollStart(__visitor);
                    }, null);
                }
            }

            public sealed partial record PlaceSamusInDestination : Running, IStateGraphNode
            {
                /// <summary>
                /// For PlaceSamusInDestination, write order and restore order both run root,
                /// Running, step.
                /// </summary>
                private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_PlaceSamusInDestination(IStateGraphWriter __writer)
                {
                    __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__writer);
                    __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_PlaceSamusInDestination(__writer);
                }

                /// <summary>
                /// The step's own part, the third Fields(0) write.
                /// </summary>
                private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_PlaceSamusInDestination(IStateGraphWriter __writer)
                {
                    __writer.Fields(0);
                }

                private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_PlaceSamusInDestination(IStateGraphVisitor __visitor)
                {
                }

                /// <summary>
                /// Visits root, Running, then PlaceSamusInDestination.
                /// </summary>
                private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_PlaceSamusInDestination(IStateGraphVisitor __visitor)
                {
                    __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__visitor);
                    __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_PlaceSamusInDestination(__visitor);
                }

                /// <summary>
                /// Public constructor for this step.
                /// </summary>
                public PlaceSamusInDestination()
                {
                }

                [SetsRequiredMembers]
                private PlaceSamusInDestination(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
                {
                    // Restore trace: this is the third Created with one instance, after the root
                    // constructor and Running's constructor each reported it.
                    __reader.Created(this);
                    __reader.Fields(0);
                }

                void IStateGraphNode.Describe(IStateGraphRegistry __registry)
                {
                    __StateRegister(__registry);
                }

                internal static new void __StateRegister(IStateGraphRegistry __registry)
                {
                    // Begin gate specific to PlaceSamusInDestination.
                    if (!__registry.Begin(typeof(PlaceSamusInDestination)))
                    {
                        return;
                    }

                    __registry.Node(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorTransitionPhase+Running+PlaceSamusInDestination", Array.Empty<Type>()), static (__writer, __value) =>
                    {
                        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_PlaceSamusInDestination(__writer);
                    }, static __reader =>
                    {
                        // The factory calls the private reader constructor; nothing else in this
                        // tree does.
                        return new PlaceSamusInDestination(__reader, default(StateGraphRestore));
                    }, static (__value, __visitor) =>
                    {
                        __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_PlaceSamusInDestination(__visitor);
                    }, null);
                }
            }

            public sealed partial record LoadDestinationRoom : Running, IStateGraphNode
            {
                /// <summary>
                /// Restore-order writer for LoadDestinationRoom, following the root-to-leaf
                /// pattern.
                /// </summary>
                private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_LoadDestinationRoom(IStateGraphWriter __writer)
                {
                    __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__writer);
                    __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_LoadDestinationRoom(__writer);
                }

                /// <summary>
                /// Any change to what this level writes has to be matched in the reader constructor
                /// below, or the stream shifts for everything read after it.
                /// </summary>
                private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_LoadDestinationRoom(IStateGraphWriter __writer)
                {
                    __writer.Fields(0);
                }

                private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_LoadDestinationRoom(IStateGraphVisitor __visitor)
                {
                }

                /// <summary>
                /// Root and Running are visited before LoadDestinationRoom's own empty part.
                /// </summary>
                private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_LoadDestinationRoom(IStateGraphVisitor __visitor)
                {
                    __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__visitor);
                    __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_LoadDestinationRoom(__visitor);
                }

                /// <summary>
                /// Public constructor for this step.
                /// </summary>
                public LoadDestinationRoom()
                {
                }

                [SetsRequiredMembers]
                private LoadDestinationRoom(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
                {
                    // Third Created and Fields pair, matching the third write in the restore-order
                    // writer.
                    __reader.Created(this);
                    __reader.Fields(0);
                }

                void IStateGraphNode.Describe(IStateGraphRegistry __registry)
                {
                    __StateRegister(__registry);
                }

                internal static new void __StateRegister(IStateGraphRegistry __registry)
                {
                    // A false result from Begin skips this step's node.
                    if (!__registry.Begin(typeof(LoadDestinationRoom)))
                    {
                        return;
                    }

                    // Registers LoadDestinationRoom by its root+Running+step name.
                    __registry.Node(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorTransitionPhase+Running+LoadDestinationRoom", Array.Empty<Type>()), static (__writer, __value) =>
                    {
                        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_LoadDestinationRoom(__writer);
                    }, static __reader =>
                    {
                        return new LoadDestinationRoom(__reader, default(StateGraphRestore));
                    }, static (__value, __visitor) =>
                    {
                        __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_LoadDestinationRoom(__visitor);
                    }, null);
                }
            }

            public sealed partial record WaitForDoorOpeningScroll : Running, IStateGraphNode
            {
                /// <summary>
                /// WaitForDoorOpeningScroll writes the two outer parts first, then its own.
                /// </summary>
                private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_WaitForDoorOpeningScroll(IStateGraphWriter __writer)
                {
                    __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__writer);
                    __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_WaitForDoorOpeningScroll(__writer);
                }

                /// <summary>
                /// This step's Fields count of 0.
                /// </summary>
                private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_WaitForDoorOpeningScroll(IStateGraphWriter __writer)
                {
                    __writer.Fields(0);
                }

                private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_WaitForDoorOpeningScroll(IStateGraphVisitor __visitor)
                {
                }

                /// <summary>
                /// Visits root, Running, then this step.
                /// </summary>
                private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_WaitForDoorOpeningScroll(IStateGraphVisitor __visitor)
                {
                    __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__visitor);
                    __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_WaitForDoorOpeningScroll(__visitor);
                }

                /// <summary>
                /// Public constructor for this step.
                /// </summary>
                public WaitForDoorOpeningScroll()
                {
                }

                [SetsRequiredMembers]
                private WaitForDoorOpeningScroll(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
                {
                    __reader.Created(this);
                    __reader.Fields(0);
                }

                /// <summary>
                /// An interface call on a WaitForDoorOpeningScroll value lands here, not on
                /// Running's or the root's Describe, because this record re-lists IStateGraphNode.
                /// </summary>
                void IStateGraphNode.Describe(IStateGraphRegistry __registry)
                {
                    __StateRegister(__registry);
                }

                internal static new void __StateRegister(IStateGraphRegistry __registry)
                {
                    // Begin gate for WaitForDoorOpeningScroll.
                    if (!__registry.Begin(typeof(WaitForDoorOpeningScroll)))
                    {
                        return;
                    }

                    __registry.Node(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorTransitionPhase+Running+WaitForDoorOpeningScroll", Array.Empty<Type>()), static (__writer, __value) =>
                    {
                        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_WaitForDoorOpeningScroll(__writer);
                    }, static __reader =>
                    {
                        // Private reader constructor reached through this factory, with default
                        // StateGraphRestore.
                        return new WaitForDoorOpeningScroll(__reader, default(StateGraphRestore));
                    }, static (__value, __visitor) =>
                    {
                        __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_WaitForDoorOpeningScroll(__visitor);
                    }, null);
                }
            }

            public sealed partial record AlignSamusWithDoorway : Running, IStateGraphNode
            {
                /// <summary>
                /// AlignSamusWithDoorway: root part, Running part, then its own part.
                /// </summary>
                private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_AlignSamusWithDoorway(IStateGraphWriter __writer)
                {
                    __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__writer);
                    __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_AlignSamusWithDoorway(__writer);
                }

                /// <summary>
                /// Own-level count of 0, read back last by the constructor chain.
                /// </summary>
                private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_AlignSamusWithDoorway(IStateGraphWriter __writer)
                {
                    __writer.Fields(0);
                }

                private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_AlignSamusWithDoorway(IStateGraphVisitor __visitor)
                {
                }

                /// <summary>
                /// The visit order mirrors the write order.
                /// </summary>
                private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_AlignSamusWithDoorway(IStateGraphVisitor __visitor)
                {
                    __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__visitor);
                    __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_AlignSamusWithDoorway(__visitor);
                }

                /// <summary>
                /// Public constructor for this step.
                /// </summary>
                public AlignSamusWithDoorway()
                {
                }

                [SetsRequiredMembers]
                private AlignSamusWithDoorway(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
                {
                    // The base constructors have already reported this instance twice; this is the
                    // third report.
                    __reader.Created(this);
                    __reader.Fields(0);
                }

                void IStateGraphNode.Describe(IStateGraphRegistry __registry)
                {
                    __StateRegister(__registry);
                }

                internal static new void __StateRegister(IStateGraphRegistry __registry)
                {
                    // Begin gate: when it returns false, AlignSamusWithDoorway is not registered
                    // from this call.
                    if (!__registry.Begin(typeof(AlignSamusWithDoorway)))
                    {
                        return;
                    }

                    // The static lambdas take the value as a parameter, so no instance is captured
                    // and one delegate set serves every value.
                    __registry.Node(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorTransitionPhase+Running+AlignSamusWithDoorway", Array.Empty<Type>()), static (__writer, __value) =>
                    {
                        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_AlignSamusWithDoorway(__writer);
                    }, static __reader =>
                    {
                        return new AlignSamusWithDoorway(__reader, default(StateGraphRestore));
                    }, static (__value, __visitor) =>
                    {
                        __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_AlignSamusWithDoorway(__visitor);
                    }, null);
                }
            }

            public sealed partial record StepDestinationBlockAnimations : Running, IStateGraphNode
            {
                /// <summary>
                /// StepDestinationBlockAnimations writes root, Running, then step, three Fields(0)
                /// in total.
                /// </summary>
                private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_StepDestinationBlockAnimations(IStateGraphWriter __writer)
                {
                    __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__writer);
                    __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_StepDestinationBlockAnimations(__writer);
                }

                /// <summary>
                /// The step's own Fields count of 0.
                /// </summary>
                private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_StepDestinationBlockAnimations(IStateGraphWriter __writer)
                {
                    __writer.Fields(0);
                }

                private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_StepDestinationBlockAnimations(IStateGraphVisitor __visitor)
                {
                }

                /// <summary>
                /// Root-to-leaf visit for this step.
                /// </summary>
                private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_StepDestinationBlockAnimations(IStateGraphVisitor __visitor)
                {
                    __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__visitor);
                    __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_StepDestinationBlockAnimations(__visitor);
                }

                /// <summary>
                /// Public constructor for this step.
                /// </summary>
                public StepDestinationBlockAnimations()
                {
                }

                [SetsRequiredMembers]
                private StepDestinationBlockAnimations(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
                {
                    // Step-level Created and Fields(0), third in the sequence.
                    __reader.Created(this);
                    __reader.Fields(0);
                }

                void IStateGraphNode.Describe(IStateGraphRegistry __registry)
                {
                    __StateRegister(__registry);
                }

                /// <summary>
                /// new hides Running's static register method; Running reaches this one by naming
                /// StepDestinationBlockAnimations.
                /// </summary>
                internal static new void __StateRegister(IStateGraphRegistry __registry)
                {
                    if (!__registry.Begin(typeof(StepDestinationBlockAnimations)))
                    {
                        return;
                    }

                    // Registers the node under its two-'+' name.
                    __registry.Node(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorTransitionPhase+Running+StepDestinationBlockAnimations", Array.Empty<Type>()), static (__writer, __value) =>
                    {
                        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_StepDestinationBlockAnimations(__writer);
                    }, static __reader =>
                    {
                        return new StepDestinationBlockAnimations(__reader, default(StateGraphRestore));
                    }, static (__value, __visitor) =>
                    {
                        __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_StepDestinationBlockAnimations(__visitor);
                    }, null);
                }
            }

            public sealed partial record WaitForMusicQueue : Running, IStateGraphNode
            {
                /// <summary>
                /// WaitForMusicQueue follows the same three-level write order as the other steps.
                /// </summary>
                private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_WaitForMusicQueue(IStateGraphWriter __writer)
                {
                    __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__writer);
                    __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_WaitForMusicQueue(__writer);
                }

                /// <summary>
                /// WaitForMusicQueue's own Fields count of 0.
                /// </summary>
                private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_WaitForMusicQueue(IStateGraphWriter __writer)
                {
                    __writer.Fields(0);
                }

                private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_WaitForMusicQueue(IStateGraphVisitor __visitor)
                {
                }

                /// <summary>
                /// Visits root and Running first, then this step.
                /// </summary>
                private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_WaitForMusicQueue(IStateGraphVisitor __visitor)
                {
                    __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__visitor);
                    __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_WaitForMusicQueue(__visitor);
                }

                /// <summary>
                /// Public constructor for this step. The record is sealed, and its reader
                /// constructor is private.
                /// </summary>
                public WaitForMusicQueue()
                {
                }

                [SetsRequiredMembers]
                private WaitForMusicQueue(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
                {
                    // Third Created and Fields pair for this step's restore.
                    __reader.Created(this);
                    __reader.Fields(0);
                }

                void IStateGraphNode.Describe(IStateGraphRegistry __registry)
                {
                    __StateRegister(__registry);
                }

                internal static new void __StateRegister(IStateGraphRegistry __registry)
                {
                    // Begin gate for WaitForMusicQueue.
                    if (!__registry.Begin(typeof(WaitForMusicQueue)))
                    {
                        return;
                    }

                    __registry.Node(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorTransitionPhase+Running+WaitForMusicQueue", Array.Empty<Type>()), static (__writer, __value) =>
                    {
                        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_WaitForMusicQueue(__writer);
                    }, static __reader =>
                    {
                        // The factory delegate is the route to the private reader constructor.
                        return new WaitForMusicQueue(__reader, default(StateGraphRestore));
                    }, static (__value, __visitor) =>
                    {
                        __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_WaitForMusicQueue(__visitor);
                    }, null);
                }
            }

            public sealed partial record FinishDoorOpeningScroll : Running, IStateGraphNode
            {
                /// <summary>
                /// FinishDoorOpeningScroll: root, Running, then its own part.
                /// </summary>
                private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_FinishDoorOpeningScroll(IStateGraphWriter __writer)
                {
                    __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__writer);
                    __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_FinishDoorOpeningScroll(__writer);
                }

                /// <summary>
                /// This step's count of 0, paired with the final read in its constructor.
                /// </summary>
                private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_FinishDoorOpeningScroll(IStateGraphWriter __writer)
                {
                    __writer.Fields(0);
                }

                private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_FinishDoorOpeningScroll(IStateGraphVisitor __visitor)
                {
                }

                /// <summary>
                /// Root-to-leaf visit for FinishDoorOpeningScroll.
                /// </summary>
                private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_FinishDoorOpeningScroll(IStateGraphVisitor __visitor)
                {
                    __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__visitor);
                    __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_FinishDoorOpeningScroll(__visitor);
                }

                /// <summary>
                /// Public constructor for this step.
                /// </summary>
                public FinishDoorOpeningScroll()
                {
                }

                [SetsRequiredMembers]
                private FinishDoorOpeningScroll(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
                {
                    // Runs after the root and Running constructors have made their Created and
                    // Fields calls.
                    __reader.Created(this);
                    __reader.Fields(0);
                }

                void IStateGraphNode.Describe(IStateGraphRegistry __registry)
                {
                    __StateRegister(__registry);
                }

                internal static new void __StateRegister(IStateGraphRegistry __registry)
                {
                    // Begin gate for FinishDoorOpeningScroll.
                    if (!__registry.Begin(typeof(FinishDoorOpeningScroll)))
                    {
                        return;
                    }

                    // The name text is written out by hand here. Renaming the record does not
                    // change this text, so the two can drift apart.
                    __registry.Node(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorTransitionPhase+Running+FinishDoorOpeningScroll", Array.Empty<Type>()), static (__writer, __value) =>
                    {
                        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_FinishDoorOpeningScroll(__writer);
                    }, static __reader =>
                    {
                        return new FinishDoorOpeningScroll(__reader, default(StateGraphRestore));
                    }, static (__value, __visitor) =>
                    {
                        __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_FinishDoorOpeningScroll(__visitor);
                    }, null);
                }
            }

            public sealed partial record DrawFirstDestinationFrame : Running, IStateGraphNode
            {
                /// <summary>
                /// DrawFirstDestinationFrame writes root, Running, then its own part.
                /// </summary>
                private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_DrawFirstDestinationFrame(IStateGraphWriter __writer)
                {
                    __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__writer);
                    __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_DrawFirstDestinationFrame(__writer);
                }

                /// <summary>
                /// This step's own count of 0.
                /// </summary>
                private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_DrawFirstDestinationFrame(IStateGraphWriter __writer)
                {
                    __writer.Fields(0);
                }

                private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_DrawFirstDestinationFrame(IStateGraphVisitor __visitor)
                {
                }

                /// <summary>
                /// Visits the outer levels before this step's empty part.
                /// </summary>
                private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_DrawFirstDestinationFrame(IStateGraphVisitor __visitor)
                {
                    __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__visitor);
                    __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_DrawFirstDestinationFrame(__visitor);
                }

                /// <summary>
                /// Public constructor for this step.
                /// </summary>
                public DrawFirstDestinationFrame()
                {
                }

                [SetsRequiredMembers]
                private DrawFirstDestinationFrame(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
                {
                    // Third Created and Fields(0) in this step's restore sequence.
                    __reader.Created(this);
                    __reader.Fields(0);
                }

                void IStateGraphNode.Describe(IStateGraphRegistry __registry)
                {
                    __StateRegister(__registry);
                }

                internal static new void __StateRegister(IStateGraphRegistry __registry)
                {
                    // Begin gate for DrawFirstDestinationFrame.
                    if (!__registry.Begin(typeof(DrawFirstDestinationFrame)))
                    {
                        return;
                    }

                    __registry.Node(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorTransitionPhase+Running+DrawFirstDestinationFrame", Array.Empty<Type>()), static (__writer, __value) =>
                    {
                        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_DrawFirstDestinationFrame(__writer);
                    }, static __reader =>
                    {
                        // Builds the step through its private reader constructor with a default
                        // StateGraphRestore.
                        return new DrawFirstDestinationFrame(__reader, default(StateGraphRestore));
                    }, static (__value, __visitor) =>
                    {
                        __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_DrawFirstDestinationFrame(__visitor);
                    }, null);
                }
            }

            public sealed partial record FadeInDestinationRoom : Running, IStateGraphNode
            {
                /// <summary>
                /// FadeInDestinationRoom, the last step Running registers, uses the same root,
                /// Running, step write order.
                /// </summary>
                private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_FadeInDestinationRoom(IStateGraphWriter __writer)
                {
                    __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__writer);
                    __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_FadeInDestinationRoom(__writer);
                }

                /// <summary>
                /// This step's own Fields count of 0, pairing with the last read in its
                /// constructor.
                /// </summary>
                private void __StateWriteOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_FadeInDestinationRoom(IStateGraphWriter __writer)
                {
                    __writer.Fields(0);
                }

                private void __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_FadeInDestinationRoom(IStateGraphVisitor __visitor)
                {
                }

                /// <summary>
                /// Visits root, Running, then FadeInDestinationRoom.
                /// </summary>
                private void __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_FadeInDestinationRoom(IStateGraphVisitor __visitor)
                {
                    __StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running(__visitor);
                    __StateVisitOwn_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_FadeInDestinationRoom(__visitor);
                }

                /// <summary>
                /// Public constructor for this step.
                /// </summary>
                public FadeInDestinationRoom()
                {
                }

                [SetsRequiredMembers]
                private FadeInDestinationRoom(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
                {
                    // Step-level pair: the third Created and third Fields(0) after the base
                    // constructors have run.
                    __reader.Created(this);
                    __reader.Fields(0);
                }

                void IStateGraphNode.Describe(IStateGraphRegistry __registry)
                {
                    __StateRegister(__registry);
                }

                internal static new void __StateRegister(IStateGraphRegistry __registry)
                {
                    // Begin gate for FadeInDestinationRoom; a false result leaves it unregistered
                    // from this call.
                    if (!__registry.Begin(typeof(FadeInDestinationRoom)))
                    {
                        return;
                    }

                    // Final Node registration in Running's list, with static writer, factory and
                    // visitor delegates and a trailing null.
                    __registry.Node(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorTransitionPhase+Running+FadeInDestinationRoom", Array.Empty<Type>()), static (__writer, __value) =>
                    {
                        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_FadeInDestinationRoom(__writer);
                    }, static __reader =>
                    {
                        // The factory passes default StateGraphRestore through Running to the root
                        // constructor, as every step's factory does.
                        return new FadeInDestinationRoom(__reader, default(StateGraphRestore));
                    }, static (__value, __visitor) =>
                    {
                        __value.__StateVisit_SuperMetroid_Core_Rooms_Doors_DoorTransitionPhase_Running_FadeInDestinationRoom(__visitor);
                    }, null);
                }
            }
        }
    }
}

#pragma warning restore CA1812, CS0169, SM_R02, SM025, SM026
