/*
 * Makes the rainbow-beam attack step result a node of the state graph, so it can be written out,
 * read back, walked by a visitor and registered together with the types it depends on. Two sets of
 * fifteen static field descriptors name the record's positional values: one uses the bare names
 * and the other wraps the names in parentheses. Writing goes through the restore-order method. It
 * emits every value under the parenthesised names and then chains to the own-field writer, which
 * emits the same fifteen values again under the bare names. Registration, reached through
 * Describe, binds the write, read and visit delegates to the type, then registers the enum and
 * sequence types that its list and spawn-request values use.
 */
using System;
using SuperMetroid.Core;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Bosses.MotherBrain
{
    public readonly partial record struct MotherBrainRainbowBeamAttackStepResult : IStateGraphNode
    {
        /// <summary>
        /// These descriptors cover the record's fifteen positional values, indexed 0 to 14 in the
        /// same order as the primary constructor parameters, and each pairs the full type name with
        /// the bare value name. The own-field writer uses all of them and the visitor uses a
        /// subset, so each index must keep pointing at the value whose name it carries.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_0 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "Movement");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_1 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "Effects");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_2 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "DrainColourImage");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_3 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "RevivalColourImage");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_4 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "DeathFadeImage");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_5 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "CorpseFadeImage");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_6 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "Explosion");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_7 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "DeathExplosions");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_8 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "CorpseDustRequests");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_9 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "EscapeColourEffectRequests");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_10 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "EscapeDoorExplosion");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_11 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "EscapeDoorParticleSpawns");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_12 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "EscapeDoorObject");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_13 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "Earthquake");
        /// <summary>
        /// Index 14 closes the bare-name set. Adding a positional value means adding a descriptor
        /// here and another in the parenthesised set, raising both Fields counts, and adding
        /// matching Field/Write pairs in both writers.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_14 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "SamusProjectileCooldown");

        /// <summary>
        /// This parallel set wraps the value names in parentheses and is again indexed 0 to 14 in
        /// parameter order. Only the restore-order writer uses it, so each value is tagged once as
        /// an argument-style entry, separate from its bare-name entry.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_0 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "(Movement)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_1 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "(Effects)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_2 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "(DrainColourImage)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_3 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "(RevivalColourImage)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_4 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "(DeathFadeImage)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_5 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "(CorpseFadeImage)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_6 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "(Explosion)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_7 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "(DeathExplosions)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_8 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "(CorpseDustRequests)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_9 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "(EscapeColourEffectRequests)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_10 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "(EscapeDoorExplosion)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_11 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "(EscapeDoorParticleSpawns)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_12 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "(EscapeDoorObject)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_13 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "(Earthquake)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_14 = new StateGraphField("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult", "(SamusProjectileCooldown)");

        /// <summary>
        /// The registered write delegate calls this method. It emits two fifteen-entry groups back
        /// to back: first the parenthesised descriptors with each value, then, through the
        /// own-field writer, the bare descriptors with the same values. Whatever the reader
        /// delegate's constructor consumes must match this exact layout and order.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult(IStateGraphWriter __writer)
        {
            // The count announced to the writer must equal the number of Field/Write pairs that
            // follow. Here that is fifteen, one per positional value.
            __writer.Fields(15);
            // Each Field call names a slot and the Write after it supplies that slot's value. The
            // pairs run in parameter order from Movement to SamusProjectileCooldown, and nullable
            // values such as Movement are passed to Write unchanged, including when they are null.
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_0);
            __writer.Write(this.Movement);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_1);
            __writer.Write(this.Effects);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_2);
            __writer.Write(this.DrainColourImage);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_3);
            __writer.Write(this.RevivalColourImage);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_4);
            __writer.Write(this.DeathFadeImage);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_5);
            __writer.Write(this.CorpseFadeImage);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_6);
            __writer.Write(this.Explosion);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_7);
            __writer.Write(this.DeathExplosions);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_8);
            __writer.Write(this.CorpseDustRequests);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_9);
            __writer.Write(this.EscapeColourEffectRequests);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_10);
            __writer.Write(this.EscapeDoorExplosion);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_11);
            __writer.Write(this.EscapeDoorParticleSpawns);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_12);
            __writer.Write(this.EscapeDoorObject);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_13);
            __writer.Write(this.Earthquake);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_14);
            __writer.Write(this.SamusProjectileCooldown);
            // Chaining here puts the bare-name group after the argument group. As a result the
            // written record carries every value twice, as thirty Field/Write pairs in two groups
            // of fifteen.
            __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult(__writer);
        }

        /// <summary>
        /// Writes the fifteen values under their bare names, in the same parameter order as the
        /// argument group. The restore-order writer calls it as its final step.
        /// </summary>
        private void __StateWriteOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult(IStateGraphWriter __writer)
        {
            __writer.Fields(15);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_0);
            __writer.Write(this.Movement);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_1);
            __writer.Write(this.Effects);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_2);
            __writer.Write(this.DrainColourImage);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_3);
            __writer.Write(this.RevivalColourImage);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_4);
            __writer.Write(this.DeathFadeImage);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_5);
            __writer.Write(this.CorpseFadeImage);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_6);
            __writer.Write(this.Explosion);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_7);
            __writer.Write(this.DeathExplosions);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_8);
            __writer.Write(this.CorpseDustRequests);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_9);
            __writer.Write(this.EscapeColourEffectRequests);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_10);
            __writer.Write(this.EscapeDoorExplosion);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_11);
            __writer.Write(this.EscapeDoorParticleSpawns);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_12);
            __writer.Write(this.EscapeDoorObject);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_13);
            __writer.Write(this.Earthquake);
            __writer.Field(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_14);
            __writer.Write(this.SamusProjectileCooldown);
        }

        /// <summary>
        /// Reports eleven of the fifteen values to the visitor as children, using the bare-name
        /// descriptors. Movement (0), Explosion (6), EscapeDoorObject (12) and
        /// SamusProjectileCooldown (14) are written by both writers but are not passed here, so a
        /// visitor walking this node never reaches them.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult(IStateGraphVisitor __visitor)
        {
            // List values such as Effects are handed over whole under one descriptor, so the
            // visitor receives the list itself whether it is empty or not.
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_1, this.Effects);
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_2, this.DrainColourImage);
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_3, this.RevivalColourImage);
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_4, this.DeathFadeImage);
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_5, this.CorpseFadeImage);
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_7, this.DeathExplosions);
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_8, this.CorpseDustRequests);
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_9, this.EscapeColourEffectRequests);
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_10, this.EscapeDoorExplosion);
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_11, this.EscapeDoorParticleSpawns);
            // Child is called unconditionally for each entry. A null image, door explosion or
            // earthquake request therefore still reaches the visitor under its descriptor.
            __visitor.Child(__StateField_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult_13, this.Earthquake);
        }

        /// <summary>
        /// The registered visit delegate calls this method. It forwards only to the own-field
        /// visitor, so the children a visitor sees are exactly the eleven listed there.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult(__visitor);
        }

        /// <summary>
        /// This explicit interface implementation is reachable only through an IStateGraphNode
        /// reference. It forwards to the static registration, so describing any instance registers
        /// the type rather than any data from that instance.
        /// </summary>
        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        /// <summary>
        /// Being static, this method lets other types register this one without needing an
        /// instance. It registers the node and then each enum, sequence and nested spawn-request
        /// type that the positional values need.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // Begin receives this type and decides whether registration goes ahead. On false the
            // method returns before registering the node or any dependent type, so all later calls
            // happen only when Begin returns true.
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult)))
            {
                return;
            }

            // Binds the type to its graph name and three delegates: a writer that emits the
            // restore-order layout, a reader that builds a new value from the reader, and a
            // visitor hook.
            __registry.Node<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult"), (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult(__writer);
            }, (__reader) =>
            {
                // The reader delegate passes default(StateGraphRestore) together with the reader
                // to a constructor that takes both. The value is rebuilt by whatever that
                // constructor reads, not by setting properties here.
                return new global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult(__reader, default(StateGraphRestore));
            }, (__value, __visitor) =>
            {
                // Visiting calls the per-instance visit method on the value given to the delegate,
                // which reports the eleven child values.
                __value.__StateVisit_SuperMetroid_Core_Bosses_MotherBrain_MotherBrainRainbowBeamAttackStepResult(__visitor);
            });
            // The element enum is registered by name before its sequence. This way the Effects
            // list, which Starts searches with Contains, has both its element type and its list
            // shape registered.
            __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainStepEffect>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainStepEffect"));
            __registry.Sequence<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainStepEffect>();
            // Each IReadOnlyList value gets a sequence registration for its element type: step
            // effects, death explosions, corpse dust, colour effect ids and escape-door particle
            // spawns. That makes five sequence calls, matching the five list values.
            __registry.Sequence<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDeathExplosionRequest>();
            __registry.Sequence<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainCorpseDustRequest>();
            // ColourEffectId comes from the colour-effects namespace. Like the step-effect enum,
            // it is registered by name before its sequence, which backs
            // EscapeColourEffectRequests.
            __registry.Enum<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectId>(new StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectId"));
            __registry.Sequence<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectId>();
            __registry.Sequence<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEscapeDoorParticleSpawnRequest>();
            // MotherBrainRoomMutation is registered as an enum first because it is the type
            // argument of the room-object spawn request registered next, the type of
            // EscapeDoorObject.
            __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomMutation>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomMutation"));
            // The closed generic spawn-request type registers itself through its own static method
            // with the same registry, which ends the list of dependent types. The other nullable
            // request types, such as the fade images and the earthquake request, are not
            // registered in this method.
            global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectSpawnRequest<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomMutation>.__StateRegister(__registry);
        }
    }
}
