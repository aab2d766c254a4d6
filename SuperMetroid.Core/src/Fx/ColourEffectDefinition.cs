/*
 * A record holding the four parts of a colour effect: its start state, its colour set, its
 * termination condition and its frame source. It also carries the code that writes, visits and
 * registers it in the state graph. Start and Colours are enums and are written as enum values.
 * Condition and Frames are written as nested nodes, and they are the only children a visitor
 * reaches. Restoring rebuilds the record by constructing it from a reader.
 */
#nullable enable
#pragma warning disable
#pragma warning disable CS8618,CS9264

using SuperMetroid.Core.Fx.ColourEffects;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// Describes an effect's fixed starting state, its effect colours, its
/// termination condition, and its frames.
/// </summary>
[StateGraph("SuperMetroid.Core.Fx.ColourEffectDefinition")]
internal sealed partial record ColourEffectDefinition : IStateGraphNode
{
    /// <summary>
    /// Stores the four values as given, with no checks.
    /// </summary>
    public ColourEffectDefinition(SuperMetroid.Core.Fx.ColourEffects.ColourEffectStart Start, SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours Colours, SuperMetroid.Core.Fx.ColourEffects.ColourEffectCondition Condition, ColourEffectFrames Frames)
    {
        this.Start = Start;
        this.Colours = Colours;
        this.Condition = Condition;
        this.Frames = Frames;
    }

    /// <summary>
    /// The state the effect takes when it is created or begins.
    /// </summary>
    [StateGraph("SuperMetroid.Core.Fx.ColourEffectDefinition", "Start")]
    public SuperMetroid.Core.Fx.ColourEffects.ColourEffectStart Start
    {
        get;
        init;
    }

    /// <summary>
    /// The colours the frames are evaluated against.
    /// </summary>
    [StateGraph("SuperMetroid.Core.Fx.ColourEffectDefinition", "Colours")]
    public SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours Colours
    {
        get;
        init;
    }

    /// <summary>
    /// The effect's termination policy.
    /// </summary>
    [StateGraph("SuperMetroid.Core.Fx.ColourEffectDefinition", "Condition")]
    public SuperMetroid.Core.Fx.ColourEffects.ColourEffectCondition Condition
    {
        get;
        init;
    }

    /// <summary>
    /// The effect's frames. A dynamic effect plays a suit's heat pulse.
    /// </summary>
    [StateGraph("SuperMetroid.Core.Fx.ColourEffectDefinition", "Frames")]
    public ColourEffectFrames Frames
    {
        get;
        init;
    }

    /// <summary>
    /// Unpacks the four values in constructor order, for example var (start, colours, condition,
    /// frames) = definition.
    /// </summary>
    public void Deconstruct(out SuperMetroid.Core.Fx.ColourEffects.ColourEffectStart Start, out SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours Colours, out SuperMetroid.Core.Fx.ColourEffects.ColourEffectCondition Condition, out ColourEffectFrames Frames)
    {
        Start = this.Start;
        Colours = this.Colours;
        Condition = this.Condition;
        Frames = this.Frames;
    }

    /// <summary>
    /// The registered writer calls this. It writes the four values under the parenthesised argument
    /// field names in constructor order. It then writes the same four again under the plain
    /// property field names through the own-state write.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Fx_ColourEffectDefinition(IStateGraphWriter __writer)
    {
        // Declares a count of four before the fields are written. The count must match the number
        // of Field and Write pairs that follow.
        __writer.Fields(4);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Fx_ColourEffectDefinition_0);
        __writer.WriteEnum<SuperMetroid.Core.Fx.ColourEffects.ColourEffectStart>(Start);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Fx_ColourEffectDefinition_1);
        __writer.WriteEnum<SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours>(Colours);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Fx_ColourEffectDefinition_2);
        __writer.Write(Condition);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Fx_ColourEffectDefinition_3);
        __writer.Write(Frames);
        // Adds the property-named block after the argument-named block. A reader sees the argument
        // block first.
        __StateWriteOwn_SuperMetroid_Core_Fx_ColourEffectDefinition(__writer);
    }

    /// <summary>
    /// Writes the four values under the property field names. The enum members use WriteEnum and
    /// the nested nodes use Write.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Fx_ColourEffectDefinition(IStateGraphWriter __writer)
    {
        __writer.Fields(4);
        __writer.Field(__StateField_SuperMetroid_Core_Fx_ColourEffectDefinition_0);
        __writer.WriteEnum<SuperMetroid.Core.Fx.ColourEffects.ColourEffectStart>(Start);
        __writer.Field(__StateField_SuperMetroid_Core_Fx_ColourEffectDefinition_1);
        __writer.WriteEnum<SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours>(Colours);
        __writer.Field(__StateField_SuperMetroid_Core_Fx_ColourEffectDefinition_2);
        __writer.Write(Condition);
        __writer.Field(__StateField_SuperMetroid_Core_Fx_ColourEffectDefinition_3);
        __writer.Write(Frames);
    }

    /// <summary>
    /// Only Condition and Frames are visited as children. Start and Colours are enums, so there is
    /// no node to walk into.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Fx_ColourEffectDefinition(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Fx_ColourEffectDefinition_2, Condition);
        __visitor.Child(__StateField_SuperMetroid_Core_Fx_ColourEffectDefinition_3, Frames);
    }

    private void __StateVisit_SuperMetroid_Core_Fx_ColourEffectDefinition(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Fx_ColourEffectDefinition(__visitor);
    }

    /// <summary>
    /// Forwards the interface call to the static registration.
    /// </summary>
    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Registration goes on only when Begin returns true for this type. Otherwise it stops
        // before registering anything.
        if (!__registry.Begin(typeof(ColourEffectDefinition))) return;
        // The node entry supplies four parts: the write, a restore that constructs from the reader
        // with a default restore value, the visit, and null for the last slot.
        __registry.Node<ColourEffectDefinition>(new StateGraphName("SuperMetroid.Core.Fx.ColourEffectDefinition"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Fx_ColourEffectDefinition(__writer), __reader => new ColourEffectDefinition(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Fx_ColourEffectDefinition(__visitor), null);
        // Registers both enum property types by name so that WriteEnum can write them.
        __registry.Enum<SuperMetroid.Core.Fx.ColourEffects.ColourEffectStart>(new StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectStart"), false);
        __registry.Enum<SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours>(new StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours"), false);
    }

    /// <summary>
    /// Plain field names used by the own-state write and by the visit.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Fx_ColourEffectDefinition_0 = new StateGraphField("SuperMetroid.Core.Fx.ColourEffectDefinition", "Start");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Fx_ColourEffectDefinition_1 = new StateGraphField("SuperMetroid.Core.Fx.ColourEffectDefinition", "Colours");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Fx_ColourEffectDefinition_2 = new StateGraphField("SuperMetroid.Core.Fx.ColourEffectDefinition", "Condition");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Fx_ColourEffectDefinition_3 = new StateGraphField("SuperMetroid.Core.Fx.ColourEffectDefinition", "Frames");
    /// <summary>
    /// Parenthesised field names, such as "(Start)", used only by the argument-order block. They
    /// keep that block apart from the property block.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Fx_ColourEffectDefinition_0 = new StateGraphField("SuperMetroid.Core.Fx.ColourEffectDefinition", "(Start)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Fx_ColourEffectDefinition_1 = new StateGraphField("SuperMetroid.Core.Fx.ColourEffectDefinition", "(Colours)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Fx_ColourEffectDefinition_2 = new StateGraphField("SuperMetroid.Core.Fx.ColourEffectDefinition", "(Condition)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Fx_ColourEffectDefinition_3 = new StateGraphField("SuperMetroid.Core.Fx.ColourEffectDefinition", "(Frames)");
}
