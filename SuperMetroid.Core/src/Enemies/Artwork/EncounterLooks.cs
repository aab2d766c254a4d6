/*
 * Records which look each encounter's artwork shows, and saves and restores that record through
 * the state graph. Show stores a look under its own encounter and replaces any earlier one.
 * Current reads that look back, or falls back to EncounterLook.Loaded for an encounter that has
 * never been shown one, and Shows compares a look with it. The persistence members write, read and
 * visit the single shown dictionary under one field descriptor. Registration also declares the key
 * enum, the dictionary type and Current as a named method.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Enemies.Artwork;

/// <summary>Which look each encounter's artwork currently shows. An encounter that has not been
/// given a look shows its artwork as loaded.</summary>
public sealed partial class EncounterLooks : IEncounterLookView, IStateGraphNode
{
    /// <summary>
    /// Holds only encounters that have been given a look; a missing key means the loaded artwork,
    /// which Current supplies without storing it.
    /// </summary>
    readonly Dictionary<EncounterArtwork, EncounterLook> shown = new();

    /// <summary>Makes the look the one its encounter shows. A later look for the same encounter
    /// supersedes this one.</summary>
    internal void Show(EncounterLook look)
    {
        // Indexer assignment overwrites instead of throwing. If look A and then look B are shown
        // for one encounter, B is kept, so Shows(A) turns false and Shows(B) turns true.
        shown[look.Encounter] = look;
    }

    /// <summary>
    /// Nothing is stored for a missing encounter, so asking never changes the state that gets
    /// saved.
    /// </summary>
    internal EncounterLook Current(EncounterArtwork encounter)
    {
        return shown.TryGetValue(encounter, out EncounterLook look) ? look : EncounterLook.Loaded(encounter);
    }

    /// <summary>Whether the look is the one its encounter currently shows.</summary>
    public bool Shows(EncounterLook look)
    {
        // Goes through Current rather than the dictionary, so an encounter with no entry is judged
        // against its loaded look.
        return Current(look.Encounter) == look;
    }
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Artwork_EncounterLooks(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_Artwork_EncounterLooks(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Artwork_EncounterLooks(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // Writes a field count, then each field's descriptor and its value; the restore
        // constructor below reads the same count and descriptor in the same order.
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Artwork_EncounterLooks_0);
        __writer.Write(shown);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Artwork_EncounterLooks(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Artwork_EncounterLooks_0, shown);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Artwork_EncounterLooks(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Artwork_EncounterLooks(__visitor);
    }

    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Artwork_EncounterLooks_0 = new("SuperMetroid.Core.Enemies.Artwork.EncounterLooks", "shown");

    public EncounterLooks()
    {
    }

    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private EncounterLooks(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
    {
        // The new instance is handed to the reader before its field is read.
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Artwork_EncounterLooks_0);
        shown = __reader.Read<global::System.Collections.Generic.Dictionary<SuperMetroid.Core.Assets.EncounterArtwork, SuperMetroid.Core.Assets.EncounterLook>>();
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Artwork.EncounterLooks))) return;
        __registry.Node(
            new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Artwork.EncounterLooks"),
            static (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Enemies.Artwork.EncounterLooks __value) =>
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Artwork_EncounterLooks(__writer);
            },
            static (global::SuperMetroid.Core.IStateGraphReader __reader) =>
            {
                return new global::SuperMetroid.Core.Enemies.Artwork.EncounterLooks(__reader, default);
            },
            static (global::SuperMetroid.Core.Enemies.Artwork.EncounterLooks __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) =>
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Artwork_EncounterLooks(__visitor);
            },
            default);
        // Declares the types reachable through shown, the key enum and the dictionary itself, next
        // to the node.
        __registry.Enum<global::SuperMetroid.Core.Assets.EncounterArtwork>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Assets.EncounterArtwork"), false);
        __registry.Dictionary<global::SuperMetroid.Core.Assets.EncounterArtwork, global::SuperMetroid.Core.Assets.EncounterLook>();
        // Exposes Current under a string signature. The factory binds the delegate to the given
        // object, or yields null when that object is not an EncounterLooks.
        __registry.Method<global::System.Func<global::SuperMetroid.Core.Assets.EncounterArtwork, global::SuperMetroid.Core.Assets.EncounterLook>>("SuperMetroid.Core.Enemies.Artwork.EncounterLooks::Current(SuperMetroid.Core.Assets.EncounterArtwork)", static (object __target) => __target is not global::SuperMetroid.Core.Enemies.Artwork.EncounterLooks __typed ? null : new global::System.Func<global::SuperMetroid.Core.Assets.EncounterArtwork, global::SuperMetroid.Core.Assets.EncounterLook>(__typed.Current));
    }
}
