/*
 * Holds one Morph Ball Eye's beam cast: the room place of its body, its eye state, and a settable
 * beam stage whose Phase is derived when read. The constructor fixes Body and Eye and starts Stage
 * at PendingInitialization, and after that only Stage can change. The remaining members make the
 * object a state-graph node. Registration supplies a writer, a reader-based factory and a visitor,
 * and writing records the constructor arguments ahead of the own fields so a restore can rebuild
 * the object from them.
 */
namespace SuperMetroid.Core.Enemies.MorphBallEye;

/// <summary>
/// Beam cast state of a Morph Ball Eye: its body, its eye and the current beam stage.
/// </summary>
internal sealed partial class MorphBallEyeBeamCast : IStateGraphNode
{
    /// <summary>
    /// Body and Eye pass through Ensure.NotNull before they are stored. Stage takes no argument, so
    /// every new cast begins in PendingInitialization.
    /// </summary>
    public MorphBallEyeBeamCast(RoomEnemyPlace body, MorphBallEyeEnemyState eye)
    {
        Body = Ensure.NotNull(body, nameof(body));
        Eye = Ensure.NotNull(eye, nameof(eye));
        Stage = MorphBallEyeBeamStage.PendingInitialization;
    }

    internal RoomEnemyPlace Body { get; }

    internal MorphBallEyeEnemyState Eye { get; }

    internal MorphBallEyeBeamStage Stage { get; set; }

    /// <summary>
    /// Phase is computed from Stage on each read and is neither written nor visited, so setting
    /// Stage is enough to change it.
    /// </summary>
    internal MorphBallEyeBeamPhase Phase => Stage.Phase;

    /// <summary>
    /// Writes the two constructor arguments under their parenthesized argument fields, then the
    /// full own-field set, so Body and Eye appear in both groups and Stage appears only in the
    /// second.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_MorphBallEye_MorphBallEyeBeamCast(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // The count given to Fields equals the number of Field and Write pairs that follow: two
        // here and three in the own-field writer.
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_MorphBallEye_MorphBallEyeBeamCast_0);
        __writer.Write(Body);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_MorphBallEye_MorphBallEyeBeamCast_1);
        __writer.Write(Eye);
        __StateWriteOwn_SuperMetroid_Core_Enemies_MorphBallEye_MorphBallEyeBeamCast(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_MorphBallEye_MorphBallEyeBeamCast(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_MorphBallEye_MorphBallEyeBeamCast_0);
        __writer.Write(Body);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_MorphBallEye_MorphBallEyeBeamCast_1);
        __writer.Write(Eye);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_MorphBallEye_MorphBallEyeBeamCast_2);
        __writer.Write(Stage);
    }

    /// <summary>
    /// Visits Body, Eye and Stage as children in the same order the own-field writer writes them.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_MorphBallEye_MorphBallEyeBeamCast(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_MorphBallEye_MorphBallEyeBeamCast_0, Body);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_MorphBallEye_MorphBallEyeBeamCast_1, Eye);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_MorphBallEye_MorphBallEyeBeamCast_2, Stage);
    }

    /// <summary>
    /// The full visit is just the own-field visit, since the class has no base type that adds
    /// children.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_MorphBallEye_MorphBallEyeBeamCast(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_MorphBallEye_MorphBallEyeBeamCast(__visitor);
    }

    /// <summary>
    /// This explicit interface member is reached only through an IStateGraphNode reference and
    /// forwards to the static registration.
    /// </summary>
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // When Begin returns false, the node is not registered again for this type.
        if (!__registry.Begin(typeof(MorphBallEyeBeamCast)))
        {
            return;
        }

        // The reader factory calls a constructor taking the reader and a default
        // StateGraphRestore, which is separate from the public constructor.
        __registry.Node<MorphBallEyeBeamCast>(new StateGraphName("SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamCast"), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_MorphBallEye_MorphBallEyeBeamCast(__writer);
            return;
        }, __reader => new MorphBallEyeBeamCast(__reader, default(StateGraphRestore)), (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Enemies_MorphBallEye_MorphBallEyeBeamCast(__visitor);
            return;
        });
    }
    /// <summary>
    /// Each field descriptor pairs the full type name with a member name. The argument descriptors
    /// wrap the parameter names in parentheses so they stay distinct from the Body and Eye property
    /// fields.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_MorphBallEye_MorphBallEyeBeamCast_0 = new("SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamCast", "Body");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_MorphBallEye_MorphBallEyeBeamCast_1 = new("SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamCast", "Eye");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_MorphBallEye_MorphBallEyeBeamCast_2 = new("SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamCast", "Stage");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_MorphBallEye_MorphBallEyeBeamCast_0 = new("SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamCast", "(body)");
    private static readonly global::SuperMetroid.Core.StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_MorphBallEye_MorphBallEyeBeamCast_1 = new("SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamCast", "(eye)");
}
