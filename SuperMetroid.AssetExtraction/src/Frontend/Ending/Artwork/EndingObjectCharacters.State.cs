/*
 * Makes the seven character atlases of the ending-sequence record readable by the state-graph
 * system: it defines a key for each atlas, writes the atlases to an IStateGraphWriter, reports
 * them as children to an IStateGraphVisitor and registers all of this with an IStateGraphRegistry.
 * The registered writer emits two seven-field blocks, so each atlas is written twice: first under
 * a parenthesized argument key, then under its plain own key. The registered reader rebuilds the
 * record through its constructor that takes a reader, and visiting uses only the plain keys.
 */
#nullable enable

using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

public sealed partial record EndingObjectCharacters
{
    /// <summary>
    /// Own-field keys, one for each record member, each pairing the type's full name with the
    /// member name; writing and visiting both use these.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_0 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectCharacters", "Clouds");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_1 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectCharacters", "Explosion");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_2 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectCharacters", "WaitingSamus");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_3 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectCharacters", "ShootingScreen");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_4 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectCharacters", "SuitlessSamus");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_5 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectCharacters", "TransformationCharacters");
    private static readonly StateGraphField __StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_6 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectCharacters", "PostShotLogoTiles");

    /// <summary>
    /// Argument keys: the same member names wrapped in parentheses, so that within the same type
    /// name they stay distinct from the own keys above; only the restore-order writer uses them.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_0 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectCharacters", "(Clouds)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_1 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectCharacters", "(Explosion)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_2 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectCharacters", "(WaitingSamus)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_3 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectCharacters", "(ShootingScreen)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_4 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectCharacters", "(SuitlessSamus)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_5 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectCharacters", "(TransformationCharacters)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_6 = new StateGraphField("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectCharacters", "(PostShotLogoTiles)");

    /// <summary>
    /// Writer that the registry uses for this type. It writes the atlases in the record's parameter
    /// order (Clouds through PostShotLogoTiles) under the argument keys, then appends the own-field
    /// block, so the output holds fourteen Field/Write pairs in two groups of seven. Changing the
    /// order or count here changes the layout that the registered reader receives.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters(IStateGraphWriter __writer)
    {
        // The announced count must equal the number of Field/Write pairs that follow; a new record
        // member needs an updated count and one more pair in both this block and the own block.
        __writer.Fields(7);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_0);
        __writer.Write(Clouds);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_1);
        __writer.Write(Explosion);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_2);
        __writer.Write(WaitingSamus);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_3);
        __writer.Write(ShootingScreen);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_4);
        __writer.Write(SuitlessSamus);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_5);
        __writer.Write(TransformationCharacters);
        __writer.Field(__StateArgumentField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_6);
        __writer.Write(PostShotLogoTiles);
        // Runs after the argument block on the same writer, so the plain-key block always comes
        // second.
        __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters(__writer);
    }

    /// <summary>
    /// Writes the same seven values as the block above in the same order, but under the plain own
    /// keys; in this code it is called only from the restore-order writer.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters(IStateGraphWriter __writer)
    {
        __writer.Fields(7);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_0);
        __writer.Write(Clouds);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_1);
        __writer.Write(Explosion);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_2);
        __writer.Write(WaitingSamus);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_3);
        __writer.Write(ShootingScreen);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_4);
        __writer.Write(SuitlessSamus);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_5);
        __writer.Write(TransformationCharacters);
        __writer.Field(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_6);
        __writer.Write(PostShotLogoTiles);
    }

    /// <summary>
    /// Reports each atlas as a child under its own key, in declaration order; the argument keys are
    /// never visited, so a traversal sees each atlas once even though it is written twice.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_0, Clouds);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_1, Explosion);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_2, WaitingSamus);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_3, ShootingScreen);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_4, SuitlessSamus);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_5, TransformationCharacters);
        __visitor.Child(__StateField_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters_6, PostShotLogoTiles);
    }

    /// <summary>
    /// Visit entry point used by the registration; it adds nothing beyond the own children, so
    /// those seven atlases are all the children that visiting reports.
    /// </summary>
    private void __StateVisit_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters(__visitor);
    }

    /// <summary>
    /// Explicit interface implementation that sends description requests through the same static
    /// registration used by callers that reach the type directly.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// Registers this record's node description. When Begin returns false, the method returns at
    /// once and nothing is registered on that call.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EndingObjectCharacters)))
        {
            return;
        }

        // The arguments, in order: the node name (the type's full name), the restore-order writer,
        // a reader factory that calls the constructor with a default StateGraphRestore, the visit
        // delegate, and null for the final argument.
        __registry.Node<EndingObjectCharacters>(
            new StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.Artwork.EndingObjectCharacters"),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters(__writer),
            __reader => new EndingObjectCharacters(__reader, default(StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_AssetExtraction_Frontend_Ending_Artwork_EndingObjectCharacters(__visitor),
            null);
    }
}
