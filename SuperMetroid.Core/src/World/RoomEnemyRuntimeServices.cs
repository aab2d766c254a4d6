/*
 * Hands one room's enemies the services they call: random numbers, scroll-zone writes, Samus
 * control locks, Mother Brain glass events, Bomb Torizo hand presence, and story, Zebetite and
 * boss progress. Each call is forwarded to world-owned objects captured by the primary
 * constructor. Most service properties return this, while the three progress ones return the
 * captured RoomAreaProgress. No member keeps state of its own, so every change lands in the shared
 * objects. For the state graph it writes five captured arguments ahead of an empty own-field block
 * and visits the same five as children.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Chozo;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.World;

/// <summary>
/// Rebinds one terrain's enemy services from world-owned stable state.
/// </summary>
internal sealed partial class RoomEnemyRuntimeServices
(
    SharedGameState system,
    RoomScrollGrid scrolls,
    SamusFrameState player,
    RoomObjectsReachedByEnemies roomObjects,
    GameplayDisplayState display,
    RoomAreaProgress progress
) :
    IRoomEnemyServices, IChozoStatueRoomServices,
    IRoomScrollServices, IMotherBrainRoomServices,
    IEnemyRandomNumbers, IRoomScrollZoneAccess,
    ISamusControlLock, IMotherBrainRoomEffects, IRoomObjectPresence,
    IStateGraphNode
{
    /// <summary>
    /// Returning this means one instance serves as the random source, room-object presence, scroll
    /// access, control lock and Mother Brain effects.
    /// </summary>
    public IEnemyRandomNumbers Random => this;
    /// <summary>
    /// These three give different interface views of the one captured progress object.
    /// </summary>
    public IStoryEvents Events => progress;
    public IZebetiteProgress ZebetiteProgress => progress;
    public IDefeatedBossesRecorder Bosses => progress;
    public IRoomObjectPresence RoomObjects => this;
    public IRoomScrollZoneAccess RoomScroll => this;
    public ISamusControlLock SamusControls => this;
    public IMotherBrainRoomEffects MotherBrain => this;

    /// <summary>
    /// Generate, Advance, Read and Reseed all act on the captured SharedGameState, so the values
    /// enemies see depend on every other user of that same object.
    /// </summary>
    public int Generate() => system.NextRandom();
    public void Advance() => system.Random.Advance();
    public int Read() => system.RandomNumber;
    public void Reseed(SpeciesRandomReseed reseed) => system.Random.Reseed(reseed);
    /// <summary>
    /// The screen position and scroll state pass unchanged to the room's scroll grid.
    /// </summary>
    public void Write(Position16<RoomScreens> screen, RoomScrollState state)
        => scrolls.SetRoomScreen(screen, state);
    /// <summary>
    /// Enable and disable each change two things together, the Samus control lock and the
    /// grounded-movement flag, so the two stay in agreement.
    /// </summary>
    public void EnableControls()
    {
        player.Samus.Control.Unlock();
        player.GroundedSamusMovementEnabled = true;
    }

    public void DisableControls()
    {
        player.Samus.Control.LockStationary();
        player.GroundedSamusMovementEnabled = false;
    }

    /// <summary>
    /// Both glass calls forward to the Mother Brain glass object in the room's objects; no count is
    /// held here.
    /// </summary>
    public void CountHeadShotOnGlass() => roomObjects.MotherBrainGlass.CountHeadShotOnGlass();
    public void ConfirmGlassLoaded() => roomObjects.MotherBrainGlass.ConfirmGlassLoaded();

    /// <summary>
    /// Evaluated on each access, so it reflects the hand's current state, not a value taken at
    /// construction.
    /// </summary>
    public bool BombTorizoHandRemains => roomObjects.BombTorizoHand.HandRemains;

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    /// <summary>
    /// Registers only this node after a successful Begin; unlike RoomEnemyCompatibility, it
    /// registers no other types.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(RoomEnemyRuntimeServices)))
            return;
        __registry.Node(new StateGraphName("SuperMetroid.Core.World.RoomEnemyRuntimeServices"), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_World_RoomEnemyRuntimeServices(__writer);
        }, __reader => new RoomEnemyRuntimeServices(__reader, default), (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_World_RoomEnemyRuntimeServices(__visitor);
        }, null);
    }

    /// <summary>
    /// Writes the count of five and then the arguments in the order system, scrolls, player,
    /// roomObjects, progress, each under its parenthesised descriptor, with progress using
    /// descriptor 5; the own-field block follows.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_World_RoomEnemyRuntimeServices(IStateGraphWriter __writer)
    {
        __writer.Fields(5);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_World_RoomEnemyRuntimeServices_0);
        __writer.Write(system);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_World_RoomEnemyRuntimeServices_1);
        __writer.Write(scrolls);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_World_RoomEnemyRuntimeServices_2);
        __writer.Write(player);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_World_RoomEnemyRuntimeServices_3);
        __writer.Write(roomObjects);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_World_RoomEnemyRuntimeServices_5);
        __writer.Write(progress);
        __StateWriteOwn_SuperMetroid_Core_World_RoomEnemyRuntimeServices(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_World_RoomEnemyRuntimeServices(IStateGraphWriter __writer)
    {
        // The class has no properties of its own, so its own-field block is an empty count.
        __writer.Fields(0);
    }

    /// <summary>
    /// Visits the same five values under the plain descriptors instead of the parenthesised ones,
    /// with progress under descriptor 4.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_World_RoomEnemyRuntimeServices(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomEnemyRuntimeServices_0, system);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomEnemyRuntimeServices_1, scrolls);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomEnemyRuntimeServices_2, player);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomEnemyRuntimeServices_3, roomObjects);
        __visitor.Child(__StateField_SuperMetroid_Core_World_RoomEnemyRuntimeServices_4, progress);
    }

    private void __StateVisit_SuperMetroid_Core_World_RoomEnemyRuntimeServices(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_World_RoomEnemyRuntimeServices(__visitor);
    }

    /// <summary>
    /// Plain names label children during visits; parenthesised names label constructor arguments
    /// during writes.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomEnemyRuntimeServices_0 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyRuntimeServices", "system");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomEnemyRuntimeServices_1 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyRuntimeServices", "scrolls");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomEnemyRuntimeServices_2 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyRuntimeServices", "player");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomEnemyRuntimeServices_3 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyRuntimeServices", "roomObjects");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_World_RoomEnemyRuntimeServices_4 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyRuntimeServices", "progress");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_World_RoomEnemyRuntimeServices_0 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyRuntimeServices", "(system)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_World_RoomEnemyRuntimeServices_1 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyRuntimeServices", "(scrolls)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_World_RoomEnemyRuntimeServices_2 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyRuntimeServices", "(player)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_World_RoomEnemyRuntimeServices_3 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyRuntimeServices", "(roomObjects)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_World_RoomEnemyRuntimeServices_4 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyRuntimeServices", "(display)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_World_RoomEnemyRuntimeServices_5 = new StateGraphField("SuperMetroid.Core.World.RoomEnemyRuntimeServices", "(progress)");
}
