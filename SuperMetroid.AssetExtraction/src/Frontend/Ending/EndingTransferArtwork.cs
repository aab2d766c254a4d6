/*
 * Sealed record pairing the imported ending object artwork with the ending font characters, plus
 * the state graph hooks that save, restore and walk it. Registration hands the registry a writer,
 * a factory that rebuilds the record from a reader, and a visitor. Writing emits both values under
 * argument field names and then again under plain field names. Visiting reports the two values as
 * children. Equality, hashing, printing, copying and deconstruction all use exactly these two
 * properties.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

internal sealed partial record EndingTransferArtwork : IStateGraphNode
{
    void IStateGraphNode.Describe(IStateGraphRegistry registry) => __StateRegister(registry);

    internal new static void __StateRegister(IStateGraphRegistry registry)
    {
        if (!registry.Begin(typeof(global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransferArtwork))) return;
        // If Begin returns false, the node is not registered. Otherwise the factory passes default
        // as the restore argument.
        registry.Node<global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransferArtwork>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransferArtwork"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransferArtwork(__writer), static (__reader) => new global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransferArtwork(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransferArtwork(__visitor));
    }

    /// <summary>
    /// Plain names label the record's own fields. The parenthesized descriptors below label the
    /// same values when they are written as constructor arguments.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransferArtwork_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransferArtwork", "Objects");

    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransferArtwork_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransferArtwork", "Font");

    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransferArtwork_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransferArtwork", "(Objects)");

    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransferArtwork_1 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransferArtwork", "(Font)");

    /// <summary>
    /// Writes a two-field argument block, Objects then Font, in constructor order, before the
    /// own-field block. Each value therefore appears twice in the stream.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransferArtwork(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransferArtwork_0);
        __writer.Write(this.Objects);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransferArtwork_1);
        __writer.Write(this.Font);
        __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransferArtwork(__writer);
    }

    /// <summary>
    /// The count of two must match the number of Field/Write pairs that follow, or a reader
    /// expecting that count would fall out of step.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransferArtwork(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransferArtwork_0);
        __writer.Write(this.Objects);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransferArtwork_1);
        __writer.Write(this.Font);

    }

    /// <summary>
    /// Visiting order matches the write order, Objects before Font.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransferArtwork(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransferArtwork_0, this.Objects);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransferArtwork_1, this.Font);
    }

    private void __StateVisit_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransferArtwork(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Ending_EndingTransferArtwork(__visitor);
    }

    /// <summary>
    /// Stores both values exactly as given, with no checks on them.
    /// </summary>
    public EndingTransferArtwork(ImportEndingObjectArtwork Objects, EndingFontCharacters Font)
    {
        this.Objects = Objects;
        this.Font = Font;
    }

    public ImportEndingObjectArtwork Objects { get; init; }

    public EndingFontCharacters Font { get; init; }

    public override string ToString()
    {
        StringBuilder __stateStringBuilder = new StringBuilder();
        __stateStringBuilder.Append("EndingTransferArtwork");
        __stateStringBuilder.Append(" { ");
        if (PrintMembers(__stateStringBuilder))
        {
            __stateStringBuilder.Append(' ');
        }
        __stateStringBuilder.Append('}');
        return __stateStringBuilder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException when the stack is nearly exhausted, which
        // stops deeply nested record printing from overflowing. The finished text reads like
        // "EndingTransferArtwork { Objects = a, Font = b }".
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Objects = ");
        builder.Append(this.Objects);
        builder.Append(", Font = ");
        builder.Append(this.Font);
        return true;
    }

    /// <summary>
    /// Starts from the EqualityContract hash, then at each step multiplies the running value by
    /// -1521134295 and adds the next property's hash, Objects then Font. Because of this, swapping
    /// which values sit in which property changes the result.
    /// </summary>
    public override int GetHashCode() => ((global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(EqualityContract) * -1521134295 + global::System.Collections.Generic.EqualityComparer<SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.ImportEndingObjectArtwork>.Default.GetHashCode(this.Objects)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingFontCharacters>.Default.GetHashCode(this.Font));

    /// <summary>
    /// Equal when it is the same reference, or when the runtime type matches and both properties
    /// are equal under their default comparers.
    /// </summary>
    public bool Equals(SuperMetroid.AssetExtraction.Frontend.Ending.EndingTransferArtwork other) => ReferenceEquals(this, other) || ((object)other is not null && (this.EqualityContract == other.EqualityContract) && global::System.Collections.Generic.EqualityComparer<SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.ImportEndingObjectArtwork>.Default.Equals(this.Objects, other.Objects) && global::System.Collections.Generic.EqualityComparer<global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingFontCharacters>.Default.Equals(this.Font, other.Font));

    /// <summary>
    /// Copy constructor used by with expressions. It copies both property values as they are,
    /// without cloning them.
    /// </summary>
    private EndingTransferArtwork(EndingTransferArtwork original)
    {
        Objects = original.Objects;
        Font = original.Font;
    }

    /// <summary>
    /// Outputs come in constructor order, Objects then Font.
    /// </summary>
    public void Deconstruct(out ImportEndingObjectArtwork Objects, out EndingFontCharacters Font)
    {
        Objects = this.Objects;
        Font = this.Font;
    }
}
