/*
 * Writes, restores and traverses the state of a GameplayBlendLayer through a state-graph writer,
 * reader and visitor. Six static field descriptors, each pairing the type's full name with a
 * property name, label the properties in one fixed order. The writer and the private reader
 * constructor both follow that order. On write and on visit, the base DisplayLayer state is
 * handled before this type's own fields. __StateRegister passes these routines to a registry as
 * callbacks for the node named after the type.
 */
using System.Collections.Immutable;
using SuperMetroid.Core;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.World;

namespace SuperMetroid.Core.Rendering;

public sealed partial record GameplayBlendLayer
{
    /// <summary>
    /// Descriptor for Gameplay; the same instance is passed when writing, reading and visiting that
    /// property.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_GameplayBlendLayer_0 = new StateGraphField(
        "SuperMetroid.Core.Rendering.GameplayBlendLayer",
        "Gameplay");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_GameplayBlendLayer_1 = new StateGraphField(
        "SuperMetroid.Core.Rendering.GameplayBlendLayer",
        "Window");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_GameplayBlendLayer_2 = new StateGraphField(
        "SuperMetroid.Core.Rendering.GameplayBlendLayer",
        "RevealBlocks");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_GameplayBlendLayer_3 = new StateGraphField(
        "SuperMetroid.Core.Rendering.GameplayBlendLayer",
        "Blend");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_GameplayBlendLayer_4 = new StateGraphField(
        "SuperMetroid.Core.Rendering.GameplayBlendLayer",
        "OverlayBehind");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_GameplayBlendLayer_5 = new StateGraphField(
        "SuperMetroid.Core.Rendering.GameplayBlendLayer",
        "BackgroundBehind");

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rendering_GameplayBlendLayer(
        IStateGraphWriter __writer)
    {
        // Base DisplayLayer state is written first because the reader constructor's base call
        // consumes that part before these six fields.
        __StateWriteRestoreOrder_SuperMetroid_Core_Rendering_DisplayLayer(__writer);
        __StateWriteOwn_SuperMetroid_Core_Rendering_GameplayBlendLayer(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Rendering_GameplayBlendLayer(
        IStateGraphWriter __writer)
    {
        // The count of 6 must equal the Field calls below and the Fields(6) in the reader
        // constructor, so a new property needs all three updated plus a new descriptor.
        __writer.Fields(6);
        __writer.Field(__StateField_SuperMetroid_Core_Rendering_GameplayBlendLayer_0);
        __writer.Write(Gameplay);
        __writer.Field(__StateField_SuperMetroid_Core_Rendering_GameplayBlendLayer_1);
        __writer.Write(Window);
        __writer.Field(__StateField_SuperMetroid_Core_Rendering_GameplayBlendLayer_2);
        // The two booleans go through WriteScalar, while the four object-valued properties use
        // Write.
        __writer.WriteScalar(RevealBlocks);
        __writer.Field(__StateField_SuperMetroid_Core_Rendering_GameplayBlendLayer_3);
        __writer.Write(Blend);
        __writer.Field(__StateField_SuperMetroid_Core_Rendering_GameplayBlendLayer_4);
        __writer.Write(OverlayBehind);
        __writer.Field(__StateField_SuperMetroid_Core_Rendering_GameplayBlendLayer_5);
        __writer.WriteScalar(BackgroundBehind);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Rendering_GameplayBlendLayer(
        IStateGraphVisitor __visitor)
    {
        // Only the four object-valued properties are reported as children; RevealBlocks and
        // BackgroundBehind are skipped, and OverlayBehind is passed even when it is null.
        __visitor.Child(__StateField_SuperMetroid_Core_Rendering_GameplayBlendLayer_0, Gameplay);
        __visitor.Child(__StateField_SuperMetroid_Core_Rendering_GameplayBlendLayer_1, Window);
        __visitor.Child(__StateField_SuperMetroid_Core_Rendering_GameplayBlendLayer_3, Blend);
        __visitor.Child(__StateField_SuperMetroid_Core_Rendering_GameplayBlendLayer_4, OverlayBehind);
    }

    private void __StateVisit_SuperMetroid_Core_Rendering_GameplayBlendLayer(
        IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Rendering_DisplayLayer(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Rendering_GameplayBlendLayer(__visitor);
    }

    /// <summary>
    /// SetsRequiredMembers lets this constructor count as setting any required members, since
    /// restoration assigns every property here instead of through an object initializer.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private GameplayBlendLayer(
        IStateGraphReader __reader,
        StateGraphRestore __restore)
        : base(__reader, __restore)
    {
        // The instance is handed to the reader through Created after the base part is read but
        // before any of the six own fields.
        __reader.Created(this);
        __reader.Fields(6);
        // The descriptor sequence here matches the writer's exactly.
        __reader.Field(__StateField_SuperMetroid_Core_Rendering_GameplayBlendLayer_0);
        Gameplay = __reader.Read<GameplaySceneLayer>();
        __reader.Field(__StateField_SuperMetroid_Core_Rendering_GameplayBlendLayer_1);
        Window = __reader.Read<ScreenWindow>();
        __reader.Field(__StateField_SuperMetroid_Core_Rendering_GameplayBlendLayer_2);
        RevealBlocks = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Rendering_GameplayBlendLayer_3);
        Blend = __reader.Read<GameplayBlend>();
        __reader.Field(__StateField_SuperMetroid_Core_Rendering_GameplayBlendLayer_4);
        OverlayBehind = __reader.Read<OverlayBlendLayer?>();
        __reader.Field(__StateField_SuperMetroid_Core_Rendering_GameplayBlendLayer_5);
        BackgroundBehind = __reader.ReadScalar<bool>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method returns without calling Node.
        if (!__registry.Begin(typeof(GameplayBlendLayer)))
        {
            return;
        }

        // The writer delegate runs the base-then-own write, the reader delegate calls the private
        // constructor with a default StateGraphRestore, the visitor delegate runs the
        // base-then-own visit, and the last argument is null.
        __registry.Node(
            new StateGraphName(
                "SuperMetroid.Core.Rendering.GameplayBlendLayer"),
            static (__writer, __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rendering_GameplayBlendLayer(
                    __writer);
            },
            static __reader => new GameplayBlendLayer(
                __reader,
                default(StateGraphRestore)),
            static (__value, __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Rendering_GameplayBlendLayer(
                    __visitor);
            },
            null);
    }
}
