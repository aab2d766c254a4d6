/*
 * Describes, writes, restores and visits the state of the projectile reactions record and the
 * motion classes through the state graph interfaces. Each static __StateRegister stops when the
 * registry's Begin returns false, and otherwise records the type's name and the types its fields
 * need. Describe forwards to it wherever it is implemented. Static StateGraphField values pair a
 * type's name string with a field label, and the write, visit and restore members share them.
 * Writers announce a count with Fields, then emit label and value pairs in a fixed order, and the
 * reader constructors here read them back in that order.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SuperMetroid.Core.Enemies.Projectiles {
internal sealed partial record EnemyProjectileFrameStepReactions<TContext> : global::SuperMetroid.Core.IStateGraphNode, global::System.IEquatable<EnemyProjectileFrameStepReactions<TContext>> {
}

internal sealed partial record EnemyProjectileFrameStepReactions<TContext> : global::SuperMetroid.Core.IStateGraphNode {
    /// <summary>
    /// One descriptor per record property, labelled with the property name under the record's open
    /// generic name, which ends in `1. These are static fields of a generic type, so a separate set
    /// exists for each TContext the record is closed over.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_0 = new("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameStepReactions`1", "Show");
}

internal sealed partial record EnemyProjectileFrameStepReactions<TContext> : global::SuperMetroid.Core.IStateGraphNode {
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_1 = new("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameStepReactions`1", "ShowForGood");
}

internal sealed partial record EnemyProjectileFrameStepReactions<TContext> : global::SuperMetroid.Core.IStateGraphNode {
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_2 = new("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameStepReactions`1", "Hide");
}

internal sealed partial record EnemyProjectileFrameStepReactions<TContext> : global::SuperMetroid.Core.IStateGraphNode {
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_3 = new("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameStepReactions`1", "Rest");
}

internal sealed partial record EnemyProjectileFrameStepReactions<TContext> : global::SuperMetroid.Core.IStateGraphNode {
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_4 = new("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameStepReactions`1", "Delete");
}

internal sealed partial record EnemyProjectileFrameStepReactions<TContext> : global::SuperMetroid.Core.IStateGraphNode {
    /// <summary>
    /// A second set labels the same five properties with parenthesized names. In this code only
    /// __StateWriteRestoreOrder uses them, to write a block ahead of the plain-labelled one.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_0 = new("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameStepReactions`1", "(Show)");
}

internal sealed partial record EnemyProjectileFrameStepReactions<TContext> : global::SuperMetroid.Core.IStateGraphNode {
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_1 = new("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameStepReactions`1", "(ShowForGood)");
}

internal sealed partial record EnemyProjectileFrameStepReactions<TContext> : global::SuperMetroid.Core.IStateGraphNode {
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_2 = new("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameStepReactions`1", "(Hide)");
}

internal sealed partial record EnemyProjectileFrameStepReactions<TContext> : global::SuperMetroid.Core.IStateGraphNode {
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_3 = new("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameStepReactions`1", "(Rest)");
}

internal sealed partial record EnemyProjectileFrameStepReactions<TContext> : global::SuperMetroid.Core.IStateGraphNode {
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_4 = new("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameStepReactions`1", "(Delete)");
}

internal sealed partial record EnemyProjectileFrameStepReactions<TContext> : global::SuperMetroid.Core.IStateGraphNode, global::System.IEquatable<EnemyProjectileFrameStepReactions<TContext>> {
    /// <summary>
    /// Produces what the registered writer emits for the record. First come the five delegates
    /// under the parenthesized labels, in Show, ShowForGood, Hide, Rest, Delete order. Then,
    /// through __StateWriteOwn, the same five delegates follow again under their plain labels, so
    /// each value appears twice.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1(global::SuperMetroid.Core.IStateGraphWriter __writer) {
        // The count of 5 matches the Field and Write pairs that follow, and it has to change with
        // them if a property is added or removed.
        __writer.Fields(5);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_0);
        __writer.Write(Show);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_1);
        __writer.Write(ShowForGood);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_2);
        __writer.Write(Hide);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_3);
        __writer.Write(Rest);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_4);
        __writer.Write(Delete);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1(__writer);
    }
}

internal sealed partial record EnemyProjectileFrameStepReactions<TContext> : global::SuperMetroid.Core.IStateGraphNode, global::System.IEquatable<EnemyProjectileFrameStepReactions<TContext>> {
    /// <summary>
    /// Writes the plain-labelled block with its own Fields(5) count, in the same property order as
    /// the parenthesized block before it.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1(global::SuperMetroid.Core.IStateGraphWriter __writer) {
        __writer.Fields(5);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_0);
        __writer.Write(Show);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_1);
        __writer.Write(ShowForGood);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_2);
        __writer.Write(Hide);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_3);
        __writer.Write(Rest);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_4);
        __writer.Write(Delete);
    }
}

internal sealed partial record EnemyProjectileFrameStepReactions<TContext> : global::SuperMetroid.Core.IStateGraphNode, global::System.IEquatable<EnemyProjectileFrameStepReactions<TContext>> {
    /// <summary>
    /// Hands each delegate to the visitor as a child under its plain-label descriptor, in write
    /// order. The parenthesized descriptors are never visited.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_0, Show);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_1, ShowForGood);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_2, Hide);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_3, Rest);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1_4, Delete);
    }
}

internal sealed partial record EnemyProjectileFrameStepReactions<TContext> : global::SuperMetroid.Core.IStateGraphNode, global::System.IEquatable<EnemyProjectileFrameStepReactions<TContext>> {
    /// <summary>
    /// The record carries no base state here, so a full visit is just its own five properties.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1(__visitor);
    }
}

internal sealed partial record EnemyProjectileFrameStepReactions<TContext> : global::SuperMetroid.Core.IStateGraphNode, global::System.IEquatable<EnemyProjectileFrameStepReactions<TContext>> {
    /// <summary>
    /// Explicit interface member, reachable only through an IStateGraphNode reference. It registers
    /// the type of the instance it is called on.
    /// </summary>
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        => __StateRegister(__registry);
}

internal sealed partial record EnemyProjectileFrameStepReactions<TContext> : global::SuperMetroid.Core.IStateGraphNode, global::System.IEquatable<EnemyProjectileFrameStepReactions<TContext>> {
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameStepReactions<TContext>))) {
        	return;
        }
        // Registers the record as a node named by its open generic name, with TContext as the
        // single type argument. The delegates are, in order: a writer that runs the full
        // restore-order write; a factory that builds a new record from a reader through the
        // constructor taking a reader and a default StateGraphRestore; and a visitor that runs the
        // full visit. The last argument is null. All three lambdas are static, so they capture
        // nothing and work only through the value or reader they are given.
        __registry.Node<global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameStepReactions<TContext>>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameStepReactions`1", [ typeof (TContext) ]), static (__writer, __value) => {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1(__writer);
        }, static __reader => new global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameStepReactions<TContext>(__reader, default(global::SuperMetroid.Core.StateGraphRestore)), static (__value, __visitor) => {
            __value.__StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileFrameStepReactions_1(__visitor);
        }, null
        );
    }
}

internal static partial class EnemyProjectileKinds {
    /// <summary>
    /// A static class has no instance state, so registration records only its name. The
    /// type-argument list is empty because the class is not generic.
    /// </summary>
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileKinds))) {
        	return;
        }
        __registry.Name(typeof(global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileKinds), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileKinds", global::System.Array.Empty<global::System.Type>()));
    }
}

internal abstract partial class EnemyProjectileMotion : global::SuperMetroid.Core.IStateGraphNode {
    /// <summary>
    /// With no fields and no base class carrying state, the restore-order write is just the own
    /// block.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotion(global::SuperMetroid.Core.IStateGraphWriter __writer) {
        __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotion(__writer);
    }

    /// <summary>
    /// Emits an explicit empty block. The reader constructor and __StateRestoreOwn both read
    /// Fields(0), so the counts agree.
    /// </summary>
    protected void __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotion(global::SuperMetroid.Core.IStateGraphWriter __writer) {
        __writer.Fields(0);
    }

    /// <summary>
    /// Writes the same empty block as __StateWriteOwn.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotion(global::SuperMetroid.Core.IStateGraphWriter __writer) {
        __writer.Fields(0);
    }

    /// <summary>
    /// Empty because the class declares no fields to report.
    /// </summary>
    protected void __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotion(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
    }

    protected void __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotion(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotion(__visitor);
    }

    protected void __StateRestoreOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotion(global::SuperMetroid.Core.IStateGraphReader __reader) {
        __reader.Fields(0);
    }

    /// <summary>
    /// Reader constructor that derived types chain to when they are rebuilt from a reader.
    /// SetsRequiredMembers tells the compiler this constructor satisfies any required members, so
    /// callers need no object initializer for them.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    protected EnemyProjectileMotion(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore) {
        // The new object is handed to the reader with Created before its field block is read, so
        // the reader already holds it while the fields are processed.
        __reader.Created(this);
        __reader.Fields(0);
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        => __StateRegister(__registry);

    /// <summary>
    /// Only the name is registered, because the class has no fields whose types need describing.
    /// </summary>
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileMotion))) {
        	return;
        }
        __registry.Name(typeof(global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileMotion), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileMotion", global::System.Array.Empty<global::System.Type>()));
    }
}

internal abstract partial class EnemyProjectileMotionBehavior<TMotion> : global::SuperMetroid.Core.IStateGraphNode
    where TMotion : struct, global::System.Enum {
    /// <summary>
    /// Descriptors for the three private fields, labelled with the field names, with one set per
    /// closed TMotion type. Write, visit and restore all refer to these same instances.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1_0 = new("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileMotionBehavior`1", "_initial");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1_1 = new("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileMotionBehavior`1", "_startingMotions");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1_2 = new("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileMotionBehavior`1", "_motions");

    /// <summary>
    /// Writes the base behavior's state before this class's three fields. The reader constructor
    /// chains to base(__reader, __restore) and only then reads its own fields, so both sides keep
    /// the base-then-own order.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1(global::SuperMetroid.Core.IStateGraphWriter __writer) {
        __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileBehavior(__writer);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1(__writer);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1(global::SuperMetroid.Core.IStateGraphWriter __writer) {
        // The count of 3 must agree with the Fields(3) reads in __StateRestoreOwn and in the
        // reader constructor.
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1_0);
        // Casting the nullable enum to object gives null when no value is set and a boxed TMotion
        // otherwise, so an absent starting motion is written as null.
        __writer.Write((object?)_initial);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1_1);
        // This is null when the behavior was built with the single-motion constructor, which never
        // assigns this field.
        __writer.Write(_startingMotions);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1_2);
        // The cache of motion objects built by Moving is written as well, so a restored behavior
        // gets those entries back rather than an empty cache.
        __writer.Write(_motions);
    }

    /// <summary>
    /// Emits the same block, in the same order, as __StateWriteOwn.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1(global::SuperMetroid.Core.IStateGraphWriter __writer) {
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1_0);
        __writer.Write((object?)_initial);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1_1);
        __writer.Write(_startingMotions);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1_2);
        __writer.Write(_motions);
    }

    /// <summary>
    /// Visits the three fields under the same descriptors used for writing, with _initial boxed the
    /// same way.
    /// </summary>
    protected void __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1_0, (object?)_initial);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1_1, _startingMotions);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1_2, _motions);
    }

    /// <summary>
    /// Base state is visited first and own fields second, matching the write order.
    /// </summary>
    protected void __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1(global::SuperMetroid.Core.IStateGraphVisitor __visitor) {
        __StateVisit_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileBehavior(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1(__visitor);
    }

    /// <summary>
    /// Overwrites the three fields of an existing object from a reader. Readonly fields can only be
    /// assigned in a constructor, so Unsafe.AsRef turns each readonly reference into a writable
    /// one. The reads follow write order: _initial, then _startingMotions, then _motions.
    /// </summary>
    protected void __StateRestoreOwn_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1(global::SuperMetroid.Core.IStateGraphReader __reader) {
        __reader.Fields(3);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1_0);
        global::System.Runtime.CompilerServices.Unsafe.AsRef(in _initial) = __reader.Read<TMotion?>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1_1);
        // Each read type matches the field's declared type. The starting map is read as a
        // read-only dictionary of kind to nullable motion, the same shape registered with Map.
        global::System.Runtime.CompilerServices.Unsafe.AsRef(in _startingMotions) = __reader.Read<global::System.Collections.Generic.IReadOnlyDictionary<global::SuperMetroid.Core.Enemies.RoomEnemyProjectileKind, TMotion?>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1_2);
        global::System.Runtime.CompilerServices.Unsafe.AsRef(in _motions) = __reader.Read<global::System.Collections.Generic.Dictionary<TMotion, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFamilyMotion<TMotion>>>();
    }

    /// <summary>
    /// The base constructor runs first and reads the base behavior's fields, then this body reads
    /// this class's block. The _motions field initializer runs even before the base call, so its
    /// empty dictionary is replaced by the one read below.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    protected EnemyProjectileMotionBehavior(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
        : base(__reader, __restore) {
        __reader.Created(this);
        __reader.Fields(3);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1_0);
        // Plain assignment works here because readonly fields are writable inside a constructor,
        // unlike in __StateRestoreOwn.
        _initial = __reader.Read<TMotion?>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1_1);
        _startingMotions = __reader.Read<global::System.Collections.Generic.IReadOnlyDictionary<global::SuperMetroid.Core.Enemies.RoomEnemyProjectileKind, TMotion?>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Projectiles_EnemyProjectileMotionBehavior_1_2);
        _motions = __reader.Read<global::System.Collections.Generic.Dictionary<TMotion, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFamilyMotion<TMotion>>>();
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        => __StateRegister(__registry);

    /// <summary>
    /// After the name is recorded with TMotion as its type argument, the types held by the fields
    /// are registered. These are the RoomEnemyProjectileKind enum that keys the starting map, the
    /// map of kind to nullable motion, the family motion type through its own registration, and the
    /// dictionary of motion to family motion that backs the cache.
    /// </summary>
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry) {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileMotionBehavior<TMotion>))) {
        	return;
        }
        __registry.Name(typeof(global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileMotionBehavior<TMotion>), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileMotionBehavior`1", [ typeof (TMotion) ]));
        __registry.Enum<global::SuperMetroid.Core.Enemies.RoomEnemyProjectileKind>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.RoomEnemyProjectileKind", global::System.Array.Empty<global::System.Type>()), false);
        __registry.Map<global::SuperMetroid.Core.Enemies.RoomEnemyProjectileKind, TMotion?>();
        global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFamilyMotion<TMotion>.__StateRegister(__registry);
        __registry.Dictionary<TMotion, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFamilyMotion<TMotion>>();
    }
}
}
