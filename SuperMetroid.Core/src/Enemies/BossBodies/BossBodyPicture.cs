/*
 * Pairs one frame of a body's sprite sheet with the depth it draws at, and describes that pair to
 * the state graph so it can be written, read and walked. Registration names the record and its
 * depth enum. Writing emits the two values under argument names and then again under field names.
 * Visiting hands on only the picture.
 */
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Enemies.BossBodies;

/// <summary>
/// One picture of a body sheet and the depth it draws at.
/// </summary>
/// <param name="Picture">The picture, a frame of the body's sheet.</param>
/// <param name="Depth">The depth the picture draws at.</param>
public sealed partial record BossBodyPicture(SpriteSheetFrame Picture, BossBodyDepth Depth) : IStateGraphNode
{
    /// <summary>
    /// Begin decides whether registration goes on; when it is false the method returns before
    /// naming the node or its enum, so nothing else is registered on that call.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(BossBodyPicture)))
        {
            return;
        }

        // The node entry gives the registry a fixed name and three callbacks: one writes a value,
        // one builds a value from a reader with a default restore argument, and one walks a
        // value's children.
        __registry.Node<BossBodyPicture>(
            new StateGraphName("SuperMetroid.Core.Enemies.BossBodies.BossBodyPicture"),
            static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_BossBodies_BossBodyPicture(__writer),
            static (__reader) => new BossBodyPicture(__reader, default!),
            static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_BossBodies_BossBodyPicture(__visitor));
        // Depth's enum type is registered alongside the node because both writers emit it through
        // WriteEnum.
        __registry.Enum<BossBodyDepth>(new StateGraphName("SuperMetroid.Core.Enemies.BossBodies.BossBodyDepth"));
    }

    /// <summary>
    /// Writes the positional arguments first, under the parenthesised names, then the same two
    /// values again under the plain field names through the own-fields writer; each group opens
    /// with its own count of 2.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_BossBodies_BossBodyPicture(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_BossBodies_BossBodyPicture_0);
        __writer.Write(Picture);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_BossBodies_BossBodyPicture_1);
        __writer.WriteEnum(Depth);
        __StateWriteOwn_SuperMetroid_Core_Enemies_BossBodies_BossBodyPicture(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_BossBodies_BossBodyPicture(IStateGraphWriter __writer)
    {
        // Picture goes first as a node and Depth second as an enum; the count of 2 covers exactly
        // these two.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodyPicture_0);
        __writer.Write(Picture);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodyPicture_1);
        __writer.WriteEnum(Depth);
    }

    /// <summary>
    /// Only Picture is a child here; Depth, an enum value, is written but never visited.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_BossBodies_BossBodyPicture(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodyPicture_0, Picture);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_BossBodies_BossBodyPicture(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_BossBodies_BossBodyPicture(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodyPicture_0 = new StateGraphField("SuperMetroid.Core.Enemies.BossBodies.BossBodyPicture", "Picture");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_BossBodies_BossBodyPicture_1 = new StateGraphField("SuperMetroid.Core.Enemies.BossBodies.BossBodyPicture", "Depth");

    /// <summary>
    /// Argument names wrap the member name in parentheses, which keeps them apart from the plain
    /// field names above even though both name the same property.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_BossBodies_BossBodyPicture_0 = new StateGraphField("SuperMetroid.Core.Enemies.BossBodies.BossBodyPicture", "(Picture)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_BossBodies_BossBodyPicture_1 = new StateGraphField("SuperMetroid.Core.Enemies.BossBodies.BossBodyPicture", "(Depth)");
}
