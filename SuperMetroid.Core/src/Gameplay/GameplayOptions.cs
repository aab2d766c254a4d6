/*
 * Holds player options (moonwalk, icon cancel and controller bindings) and saves and restores them
 * as a node in a state graph. `__StateRegister` gives the registry three delegates: a writer, a
 * reader that runs the private constructor, and a visitor. The writer and the reader go through
 * the same three fields in the same order, so a change to one must be made in the other.
 */
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Input;

namespace SuperMetroid.Core.Gameplay;

[StateGraph]
[StateGraph(nameof(MoonwalkEnabled), ReadOnly = false)]
[StateGraph(nameof(IconCancelEnabled), ReadOnly = false)]
[StateGraph(nameof(ControllerBindings), Required = false, ReadOnly = false)]
internal sealed partial class GameplayOptions : IStateGraphNode
{
    /// <summary>
    /// Field keys built from the type name and property name; writing and reading both use them in
    /// the order 0, 1, 2.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Gameplay_GameplayOptions_0 = new("SuperMetroid.Core.Gameplay.GameplayOptions", "MoonwalkEnabled");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Gameplay_GameplayOptions_1 = new("SuperMetroid.Core.Gameplay.GameplayOptions", "IconCancelEnabled");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Gameplay_GameplayOptions_2 = new("SuperMetroid.Core.Gameplay.GameplayOptions", "ControllerBindings");

    public bool MoonwalkEnabled { get; set; }

    public bool IconCancelEnabled { get; set; }

    /// <summary>
    /// A new instance has default bindings until a restore replaces them.
    /// </summary>
    public ControllerBindings ControllerBindings { get; set; } = ControllerBindings.Default;

    /// <summary>
    /// Only this type's own fields are written, because no base type contributes any.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Gameplay_GameplayOptions(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Gameplay_GameplayOptions(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Gameplay_GameplayOptions(IStateGraphWriter __writer)
    {
        // The count of 3 must equal the reader's `Fields(3)` and the number of `Field` calls after
        // it.
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Gameplay_GameplayOptions_0);
        __writer.WriteScalar(MoonwalkEnabled);
        __writer.Field(__StateField_SuperMetroid_Core_Gameplay_GameplayOptions_1);
        __writer.WriteScalar(IconCancelEnabled);
        __writer.Field(__StateField_SuperMetroid_Core_Gameplay_GameplayOptions_2);
        // Bindings go through `Write`, not `WriteScalar`, and the visitor reports them as a child
        // node.
        __writer.Write(ControllerBindings);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Gameplay_GameplayOptions(IStateGraphVisitor __visitor)
    {
        // ControllerBindings is the only child reported; the two bools are scalars.
        __visitor.Child(__StateField_SuperMetroid_Core_Gameplay_GameplayOptions_2, ControllerBindings);
    }

    private void __StateVisit_SuperMetroid_Core_Gameplay_GameplayOptions(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Gameplay_GameplayOptions(__visitor);
    }

    public GameplayOptions()
    {
    }

    [SetsRequiredMembers]
    private GameplayOptions(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The instance is reported to the reader before any field is read.
        __reader.Created(this);
        __reader.Fields(3);
        __reader.Field(__StateField_SuperMetroid_Core_Gameplay_GameplayOptions_0);
        MoonwalkEnabled = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Gameplay_GameplayOptions_1);
        IconCancelEnabled = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Gameplay_GameplayOptions_2);
        // Overwrites the `Default` initializer with the restored bindings.
        ControllerBindings = __reader.Read<ControllerBindings>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When `Begin` returns false, this call registers nothing.
        if (!__registry.Begin(typeof(GameplayOptions)))
        {
            return;
        }

        // The reader delegate passes a default `StateGraphRestore`, and the constructor never
        // reads it.
        __registry.Node<GameplayOptions>(
            new StateGraphName("SuperMetroid.Core.Gameplay.GameplayOptions"),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Gameplay_GameplayOptions(__writer),
            __reader => new GameplayOptions(__reader, default),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Gameplay_GameplayOptions(__visitor));
    }
}
