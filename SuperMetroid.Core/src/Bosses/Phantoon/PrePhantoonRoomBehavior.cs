/*
 * Gives the Pre-Phantoon room a projectile slot of its own. It keeps a reference to the world's
 * enemy projectile engine and one held-place object, and each call to
 * HoldPrePhantoonRoomProjectilePlace asks the engine to hold its first free place with that
 * object. Both fields are saved and restored through the state graph. The reading constructor
 * reads them back in the order the writer wrote them, and the visitor reports both as children.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>
/// Room behavior for the Pre-Phantoon room.
/// <br />
/// Holds an enemy projectile place for the room through the world's
/// projectile engine.
/// </summary>
internal sealed partial class PrePhantoonRoomBehavior : IStateGraphNode
{
    /// <summary>
    /// Supplied by the caller and stored without a null check, so a null engine only fails when a
    /// hold is attempted.
    /// </summary>
    private readonly EnemyProjectileEngine _projectiles;
    /// <summary>
    /// Created once per behaviour, so every hold request passes the same place object to the
    /// engine.
    /// </summary>
    private readonly PrePhantoonRoomHeldProjectilePlace _heldPlace = new();

    /// <summary>
    /// Returns a fresh Pre-Phantoon Room behaviour against the
    /// world's projectile engine.
    /// </summary>
    internal PrePhantoonRoomBehavior(EnemyProjectileEngine projectiles)
    {
        _projectiles = projectiles;
    }

    /// <summary>
    /// Holds the first free projectile place for the Pre-Phantoon room.
    /// </summary>
    public void HoldPrePhantoonRoomProjectilePlace()
    {
        // Depends entirely on the engine to find and claim the first free place.
        _projectiles.HoldFirstFreePlace(_heldPlace);
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Phantoon_PrePhantoonRoomBehavior(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Bosses_Phantoon_PrePhantoonRoomBehavior(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Bosses_Phantoon_PrePhantoonRoomBehavior(IStateGraphWriter __writer)
    {
        // Writes two fields, the engine first and then the held place, and the reading constructor
        // must read them in that same order.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Phantoon_PrePhantoonRoomBehavior_0);
        __writer.Write(_projectiles);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Phantoon_PrePhantoonRoomBehavior_1);
        __writer.Write(_heldPlace);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Bosses_Phantoon_PrePhantoonRoomBehavior(IStateGraphVisitor __visitor)
    {
        // Both fields are object references, so both are reported to the visitor as children.
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Phantoon_PrePhantoonRoomBehavior_0, _projectiles);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Phantoon_PrePhantoonRoomBehavior_1, _heldPlace);
    }

    private void __StateVisit_SuperMetroid_Core_Bosses_Phantoon_PrePhantoonRoomBehavior(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Bosses_Phantoon_PrePhantoonRoomBehavior(__visitor);
    }

    [SetsRequiredMembers]
    private PrePhantoonRoomBehavior(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The field initializer for _heldPlace still runs before this body, and the instance it
        // creates is replaced by the restored value below.
        __reader.Created(this);
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Phantoon_PrePhantoonRoomBehavior_0);
        _projectiles = __reader.Read<EnemyProjectileEngine>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Phantoon_PrePhantoonRoomBehavior_1);
        _heldPlace = __reader.Read<PrePhantoonRoomHeldProjectilePlace>();
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(PrePhantoonRoomBehavior)))
        {
            return;
        }

        // Only the node itself is registered here, with no extra type registrations for the two
        // fields.
        __registry.Node(
            new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PrePhantoonRoomBehavior", []),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Phantoon_PrePhantoonRoomBehavior(__writer),
            __reader => new PrePhantoonRoomBehavior(__reader, default),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Bosses_Phantoon_PrePhantoonRoomBehavior(__visitor),
            null);
    }

    /// <summary>
    /// The tag pairs the type name with the field name "_projectiles".
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Phantoon_PrePhantoonRoomBehavior_0 = new("SuperMetroid.Core.Bosses.Phantoon.PrePhantoonRoomBehavior", "_projectiles");
    /// <summary>
    /// The tag pairs the type name with the field name "_heldPlace".
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Phantoon_PrePhantoonRoomBehavior_1 = new("SuperMetroid.Core.Bosses.Phantoon.PrePhantoonRoomBehavior", "_heldPlace");
}
