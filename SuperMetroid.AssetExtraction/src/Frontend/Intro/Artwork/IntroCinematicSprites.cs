/*
 * Bundles the nine decoded intro sprite presentations into one immutable record and connects it to
 * the state graph through IStateGraphNode. Describe forwards to the static __StateRegister, which
 * registers a node with a writer, a reader and a visitor for this type. The writer emits all nine
 * values twice: first a restore-order block keyed by the parenthesised argument fields, then an
 * own block keyed by the plain field names. The reader rebuilds the record through a constructor
 * that takes the reader and a default StateGraphRestore. The visitor reports each of the nine
 * presentations as a child under its plain field name.
 */
using SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

/// <summary>
/// One flat source model for every decoded sprite family the intro may show.
/// Families stay explicit: caret, next-page arrow, Mother Brain and its explosion,
/// Rinka, EggEffect, the discovery actor, the scientist, and the Ceres destruction tiles.
/// </summary>
public sealed partial record IntroCinematicSprites(
    IntroCaretSpritePresentation Caret,
    IntroNextPageArrowSpritePresentation NextPageArrow,
    IntroMotherBrainSpritePresentation MotherBrain,
    IntroMotherBrainExplosionSpritePresentation MotherBrainExplosion,
    IntroRinkaSpritePresentation Rinka,
    IntroEggEffectSpritePresentation EggEffect,
    IntroDiscoveryActorSpritePresentation DiscoveryActor,
    IntroScientistSpritePresentation Scientist,
    CeresDestructionSpritePresentation CeresDestruction) : IStateGraphNode {
    /// <summary>
    /// Every field descriptor and the node's StateGraphName are built from this one string, so
    /// changing it renames every field this record registers.
    /// </summary>
    private const string StateTypeName = "SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroCinematicSprites";

    /// <summary>
    /// Plain-name descriptors, one per record property in declaration order; the own-write block
    /// and the visitor use these.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_0 = new(StateTypeName, "Caret");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_1 = new(StateTypeName, "NextPageArrow");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_2 = new(StateTypeName, "MotherBrain");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_3 = new(StateTypeName, "MotherBrainExplosion");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_4 = new(StateTypeName, "Rinka");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_5 = new(StateTypeName, "EggEffect");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_6 = new(StateTypeName, "DiscoveryActor");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_7 = new(StateTypeName, "Scientist");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_8 = new(StateTypeName, "CeresDestruction");

    /// <summary>
    /// Parenthesised descriptors for the same nine properties, used only by the restore-order
    /// block, so its entries carry different names from the own block even though they hold the
    /// same values.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_0 = new(StateTypeName, "(Caret)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_1 = new(StateTypeName, "(NextPageArrow)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_2 = new(StateTypeName, "(MotherBrain)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_3 = new(StateTypeName, "(MotherBrainExplosion)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_4 = new(StateTypeName, "(Rinka)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_5 = new(StateTypeName, "(EggEffect)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_6 = new(StateTypeName, "(DiscoveryActor)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_7 = new(StateTypeName, "(Scientist)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_8 = new(StateTypeName, "(CeresDestruction)");

    /// <summary>
    /// The explicit interface method only forwards to the static registration, so registering
    /// through an instance and registering through the type follow the same path.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Registration goes ahead only when Begin returns true; otherwise the method returns
        // before adding the node, and nothing below runs for that call.
        if (!__registry.Begin(typeof(IntroCinematicSprites)))
        {
            return;
        }

        // Registers the node's name, a writer that starts with the restore-order block, a reader
        // that constructs a fresh record from the stream, a visitor, and null for the final
        // argument.
        __registry.Node<IntroCinematicSprites>(
            new StateGraphName(StateTypeName),
            (IStateGraphWriter __writer, IntroCinematicSprites __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites(__writer),
            (IStateGraphReader __reader) => new IntroCinematicSprites(__reader, default(StateGraphRestore)),
            (IntroCinematicSprites __value, IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites(__visitor),
            null);
    }

    /// <summary>
    /// Writes the nine constructor arguments as a counted block in parameter order, Caret first and
    /// CeresDestruction last, then appends the own block. Each record is therefore written as two
    /// counted blocks of nine entries, and the same nine values appear twice.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites(IStateGraphWriter __writer)
    {
        // The count of 9 must match the nine Field and Write pairs that follow; adding or removing
        // a property means updating this count, the pairs and the descriptors together.
        __writer.Fields(9);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_0);
        __writer.Write(Caret);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_1);
        __writer.Write(NextPageArrow);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_2);
        __writer.Write(MotherBrain);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_3);
        __writer.Write(MotherBrainExplosion);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_4);
        __writer.Write(Rinka);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_5);
        __writer.Write(EggEffect);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_6);
        __writer.Write(DiscoveryActor);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_7);
        __writer.Write(Scientist);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_8);
        __writer.Write(CeresDestruction);
        // The own block is written after the restore-order block, so the restore-order entries
        // always come first in the output.
        __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites(__writer);
    }

    /// <summary>
    /// Writes the same nine values in the same order as the restore-order block, but under the
    /// plain field names and with its own count of 9.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites(IStateGraphWriter __writer)
    {
        __writer.Fields(9);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_0);
        __writer.Write(Caret);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_1);
        __writer.Write(NextPageArrow);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_2);
        __writer.Write(MotherBrain);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_3);
        __writer.Write(MotherBrainExplosion);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_4);
        __writer.Write(Rinka);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_5);
        __writer.Write(EggEffect);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_6);
        __writer.Write(DiscoveryActor);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_7);
        __writer.Write(Scientist);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_8);
        __writer.Write(CeresDestruction);
    }

    /// <summary>
    /// Reports each presentation as a child in declaration order, keyed by the plain descriptors,
    /// so the visitor sees the same names as the own-write block.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_0, Caret);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_1, NextPageArrow);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_2, MotherBrain);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_3, MotherBrainExplosion);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_4, Rinka);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_5, EggEffect);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_6, DiscoveryActor);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_7, Scientist);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites_8, CeresDestruction);
    }

    /// <summary>
    /// Visiting consists only of the own children; this wrapper only forwards to that method.
    /// </summary>
    private void __StateVisit_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Intro_Artwork_IntroCinematicSprites(__visitor);
    }
}
