/*
 * Bundles one room update's enemy AI inputs with a frame-counter clock. Each input property reads
 * through the wrapped RoomEnemyFrame on every access, while Clock returns the FrameCounters passed
 * to the constructor. The state-graph members save the two constructor arguments so a reader can
 * rebuild the wrapper, and they report only the frame to visitors.
 */
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// The per-frame AI inputs of a room update: the camera, the controller, the room's geometry, Samus's current state and
/// her projectile systems, plus the room game state's master clock so a creature run by the AI kernel orders its speed
/// cycles against the game clock rather than against its own AI sequence.
/// </summary>
internal sealed partial class ClockedEnemyAiFrame : IEnemyAiFrame, IStateGraphNode
{
    /// <summary>
    /// Assigned in the constructor; every input property below reads from it.
    /// </summary>
    private RoomEnemyFrame frame;
    /// <summary>
    /// Returned unchanged by Clock. It is saved with WriteValue rather than Write and is left out
    /// when visitors walk the children.
    /// </summary>
    private FrameCounters clock;

    public ClockedEnemyAiFrame(RoomEnemyFrame frame, FrameCounters clock)
    {
        this.frame = frame;
        this.clock = clock;
    }

    public Position16<RoomPixels> Camera => frame.Camera;

    public SamusState Samus => frame.Samus;

    public GameplayAction NewlyPressedControllerInput => frame.NewlyPressedControllerInput;

    public GameplayAction ControllerInput => frame.ControllerInput;

    public RoomLevelData Level => frame.Level;

    public SamusProjectileSystem SamusProjectiles => frame.SamusProjectiles;

    public PseudoScrewCharge PseudoScrew => frame.PseudoScrew;

    public SamusBombProjectileSystem SamusBombs => frame.SamusBombs;

    /// <summary>The game state's master clock, which the enemy kernel's speed cycles compare against.</summary>
    public FrameCounters Clock => clock;

    /// <summary>
    /// Writes a two-field header, then the constructor arguments under their parenthesised names,
    /// frame first and clock second, so a reader can take them back in constructor order. The
    /// own-fields block that follows is empty.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_ClockedEnemyAiFrame(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_ClockedEnemyAiFrame_0);
        __writer.Write(frame);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_ClockedEnemyAiFrame_1);
        __writer.WriteValue<FrameCounters>(clock);
        __StateWriteOwn_SuperMetroid_Core_Enemies_ClockedEnemyAiFrame(__writer);
    }

    /// <summary>
    /// Everything this class holds is already saved as constructor arguments, so its own block
    /// declares zero fields.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_ClockedEnemyAiFrame(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }

    /// <summary>
    /// Only frame is reported as a child; clock is not.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_ClockedEnemyAiFrame(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_ClockedEnemyAiFrame_0, frame);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_ClockedEnemyAiFrame(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_ClockedEnemyAiFrame(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // A false result from Begin ends the call before Node, so nothing is registered on that
        // pass.
        if (!__registry.Begin(typeof(ClockedEnemyAiFrame)))
        {
            return;
        }
        // Registers the name with a writer that uses the restore order above, a factory that
        // builds a fresh instance from the reader, and a visitor.
        __registry.Node(new StateGraphName("SuperMetroid.Core.Enemies.ClockedEnemyAiFrame"),
            static (IStateGraphWriter __writer, ClockedEnemyAiFrame __value) => {
        __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_ClockedEnemyAiFrame(__writer); },
            static (IStateGraphReader __reader) => {
        return new ClockedEnemyAiFrame(__reader, default); },
            static (ClockedEnemyAiFrame __value, IStateGraphVisitor __visitor) => {
        __value.__StateVisit_SuperMetroid_Core_Enemies_ClockedEnemyAiFrame(__visitor); });
    }

    /// <summary>
    /// Plain names label held fields, and the parenthesised names label values written as
    /// constructor arguments.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_ClockedEnemyAiFrame_0 =
        new StateGraphField("SuperMetroid.Core.Enemies.ClockedEnemyAiFrame", "frame");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_ClockedEnemyAiFrame_1 =
        new StateGraphField("SuperMetroid.Core.Enemies.ClockedEnemyAiFrame", "clock");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_ClockedEnemyAiFrame_0 =
        new StateGraphField("SuperMetroid.Core.Enemies.ClockedEnemyAiFrame", "(frame)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_ClockedEnemyAiFrame_1 =
        new StateGraphField("SuperMetroid.Core.Enemies.ClockedEnemyAiFrame", "(clock)");
}
