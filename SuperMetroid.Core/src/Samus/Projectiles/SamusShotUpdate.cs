/*
 * Bundles what one frame of Samus's shot handling produced (the held occupant, shots, terrain,
 * Samus, camera, bombs and shared game state) into one immutable value that can be saved and
 * walked as part of a state graph. Saving writes all seven positional members twice in one fixed
 * order: first under parenthesised argument names, then under plain field names. Walking visits
 * six of them and leaves out the camera, which is written as a value. Registration ties the
 * writer, reader and visitor routines to the type's graph name, and also registers the camera's
 * position type.
 */
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Samus's shot system's answer for a frame: the held shot, plus the updated shots, terrain, Samus, camera, bombs
/// and shared game state the frame computed.
/// </summary>
internal readonly partial record struct SamusShotUpdate(
    SamusProjectileOccupant Held,
    SamusProjectileSystem Shots,
    SamusTerrain Terrain,
    SamusState Samus,
    Position16<RoomPixels> Camera,
    SamusBombProjectileSystem SamusBombs,
    SharedGameState Progression) : IStateGraphNode
{
    /// <summary>
    /// Reads through Held on every access and caches nothing, so it always names the projectile the
    /// held occupant sits in.
    /// </summary>
    internal SamusProjectile Shot => Held.Projectile;

    /// <summary>
    /// This is the writer the registry calls. It writes each positional member as a constructor
    /// argument, then hands off to the own-field writer, so every member appears in the output
    /// twice.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate(IStateGraphWriter __writer)
    {
        // The count given to Fields matches the seven Field/Write pairs that follow. Adding a
        // positional member means raising it and adding a matching pair and descriptor.
        __writer.Fields(7);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_0);
        __writer.Write(Held);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_1);
        __writer.Write(Shots);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_2);
        __writer.Write(Terrain);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_3);
        __writer.Write(this.Samus);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_4);
        // Camera goes through WriteValue rather than Write, storing the position in place inside
        // this node.
        __writer.WriteValue(Camera);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_5);
        __writer.Write(SamusBombs);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_6);
        __writer.Write(this.Progression);
        // The own-field block follows the argument block, so reading meets the parenthesised names
        // first.
        __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate(__writer);
    }

    /// <summary>
    /// Writes the same seven members in the same order as the argument pass, this time labelled
    /// with the plain field names.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate(IStateGraphWriter __writer)
    {
        __writer.Fields(7);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_0);
        __writer.Write(Held);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_1);
        __writer.Write(Shots);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_2);
        __writer.Write(Terrain);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_3);
        __writer.Write(this.Samus);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_4);
        __writer.WriteValue(Camera);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_5);
        __writer.Write(SamusBombs);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_6);
        __writer.Write(this.Progression);
    }

    /// <summary>
    /// Visits children by plain field name only. Camera, descriptor 4, is not among them, since it
    /// is written by value rather than as a node.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_0, Held);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_1, Shots);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_2, Terrain);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_3, this.Samus);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_5, SamusBombs);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_6, this.Progression);
    }

    /// <summary>
    /// Visiting has no argument pass and goes straight to the own children.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate(__visitor);
    }

    /// <summary>
    /// Lets any instance describe its type by routing to the static registration.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing below runs: neither the node nor the camera's position
        // type is registered.
        if (!__registry.Begin(typeof(SamusShotUpdate)))
            return;
        // Binds the graph name to three delegates. Writing starts with the restore-order method,
        // reading builds the value through the constructor that takes a reader and a default
        // StateGraphRestore, and visiting goes through the visit method.
        __registry.Node(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusShotUpdate"),
            static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate(__writer),
            static __reader => new SamusShotUpdate(__reader, default),
            static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate(__visitor));
        // Registered alongside this node because Camera is written by value and needs its own type
        // known.
        Position16<RoomPixels>.__StateRegister(__registry);
    }

    /// <summary>
    /// Descriptors 0 to 6 pair the type's full name with each member name in declaration order.
    /// Each index matches that member's place in the write and visit order.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_0 = new(
        "SuperMetroid.Core.Samus.Projectiles.SamusShotUpdate",
        "Held");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_1 = new(
        "SuperMetroid.Core.Samus.Projectiles.SamusShotUpdate",
        "Shots");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_2 = new(
        "SuperMetroid.Core.Samus.Projectiles.SamusShotUpdate",
        "Terrain");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_3 = new(
        "SuperMetroid.Core.Samus.Projectiles.SamusShotUpdate",
        "Samus");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_4 = new(
        "SuperMetroid.Core.Samus.Projectiles.SamusShotUpdate",
        "Camera");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_5 = new(
        "SuperMetroid.Core.Samus.Projectiles.SamusShotUpdate",
        "SamusBombs");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_6 = new(
        "SuperMetroid.Core.Samus.Projectiles.SamusShotUpdate",
        "Progression");
    /// <summary>
    /// The argument descriptors reuse the member names wrapped in parentheses, which keeps the
    /// constructor-argument pass distinct from the own-field pass.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_0 = new(
        "SuperMetroid.Core.Samus.Projectiles.SamusShotUpdate",
        "(Held)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_1 = new(
        "SuperMetroid.Core.Samus.Projectiles.SamusShotUpdate",
        "(Shots)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_2 = new(
        "SuperMetroid.Core.Samus.Projectiles.SamusShotUpdate",
        "(Terrain)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_3 = new(
        "SuperMetroid.Core.Samus.Projectiles.SamusShotUpdate",
        "(Samus)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_4 = new(
        "SuperMetroid.Core.Samus.Projectiles.SamusShotUpdate",
        "(Camera)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_5 = new(
        "SuperMetroid.Core.Samus.Projectiles.SamusShotUpdate",
        "(SamusBombs)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Projectiles_SamusShotUpdate_6 = new(
        "SuperMetroid.Core.Samus.Projectiles.SamusShotUpdate",
        "(Progression)");
}
