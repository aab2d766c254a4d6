/*
 * Shared helper that eater objects call to spawn and to act on Samus. TrySpawnSamusEater creates
 * an eater only when Samus's top edge (ceiling eater) or bottom edge (floor eater) lies exactly on
 * a block boundary. It then takes a place from the shared list, turns it into a SamusEaterObject
 * and deactivates the triggering block. HoldSamus, DamageSamus and ReleaseSamus then work on
 * whatever Samus _samus currently returns. The state-graph methods write and read the two fields
 * in the same order.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Shared behavior for eaters.
/// </summary>
internal sealed partial class SamusEaterObjects : IStateGraphNode
{
    /// <summary>
    /// Current is read on every call, so each method acts on the Samus that is current at that
    /// moment, not on one captured at construction.
    /// </summary>
    private readonly IRoomSamusAccess _samus;
    /// <summary>
    /// Spawn can return null, and then no eater is created.
    /// </summary>
    private readonly RoomObjectPlaceList _places;

    internal SamusEaterObjects(IRoomSamusAccess samus, RoomObjectPlaceList places)
    {
        _samus = samus;
        _places = places;
    }

    /// <summary>
    /// Creates an eater only when its mouth aligns with the room-block grid.
    /// </summary>
    internal void TrySpawnSamusEater(RoomLevelData level, RoomCollisionBlock block, SamusEaterObjectDefinition definition, IRoomSamus samus)
    {
        // Checked before Side is read.
        Ensure.NotNull(definition);

        // Up picks Samus's top pixel row and Down her bottom row, which is inclusive, hence the
        // -1. For example, Y 100 and radius 16 give 84 for Up and 115 for Down.
        int targetSamusY = definition.Side is VerticalDirection.Up
            ? samus.Position.Y.Whole - samus.Radius.Y
            : samus.Position.Y.Whole + samus.Radius.Y - 1;
        // For Up, the top row must be the first row of a block. For Down, the bottom row must be
        // the last row of a block.
        int offsetFromBlockEdge = definition.Side is VerticalDirection.Up
            ? RoomGridConversions.OffsetWithinBlock(targetSamusY)
            : RoomGridConversions.OffsetFromBlockEnd(targetSamusY);
        // A misaligned edge returns before any place is taken, so the block keeps its collision
        // and can try again.
        if (offsetFromBlockEdge != 0) return;

        // When no place is free the method also returns before touching the block's collision.
        RoomObjectPlace? place = _places.Spawn();
        if (place is null) return;

        // The eater is placed at Samus's whole position, moved one pixel in the vertical direction
        // opposite to Side.
        place.Block = block.At;
        place.Become(new SamusEaterObject(
            this,
            definition,
            samus.Position.Whole + new Offset16<RoomPixels>(0, TowardDirection.Toward(1, definition.Side is VerticalDirection.Up ? VerticalDirection.Down : VerticalDirection.Up))));

        // Only after the eater exists is the block's collision swapped for its deactivated
        // terrain's collision.
        level.SetCollision(block.At, block.Terrain.Deactivated().Collision);
    }

    /// <summary>
    /// Holds Samus in place and sustains invincibility while she is chewed.
    /// </summary>
    internal void HoldSamus(Position16<RoomPixels> held)
    {
        // Only the whole part of the position is replaced with the held point. The invincibility
        // timer is sustained here, while ReleaseSamus restarts it.
        IRoomSamus samus = _samus.Current;
        samus.Position = samus.Position.WithWhole(new(held.X, held.Y));
        samus.InvincibilityTimer = samus.InvincibilityTimer.Sustained(SamusEaterObjectDefinitions.HeldInvincibilityFrames);
    }

    internal void DamageSamus()
    {
        // Applies the fixed ChewDamage through Samus's periodic-damage path.
        _samus.Current.TakePeriodicDamage(SamusEaterObjectDefinitions.ChewDamage);
    }

    /// <summary>
    /// Starts the brief release invincibility.
    /// </summary>
    internal void ReleaseSamus()
    {
        // Starting a new countdown overwrites whatever held invincibility remained.
        _samus.Current.InvincibilityTimer = WrappingCountdown.Start(SamusEaterObjectDefinitions.ReleaseInvincibilityFrames);
    }

    /// <summary>
    /// There is no base class, so the restore order is just this type's own fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjects(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjects(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjects(IStateGraphWriter __writer)
    {
        // The count and order here must match the reading constructor: _samus first, then _places.
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjects_0);
        __writer.Write(_samus);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjects_1);
        __writer.Write(_places);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjects(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjects_0, _samus);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjects_1, _places);
    }

    private void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjects(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjects(__visitor);
    }

    /// <summary>
    /// Created is reported before any field is read, so the reader has this instance before its
    /// references are restored.
    /// </summary>
    [SetsRequiredMembers]
    private SamusEaterObjects(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjects_0);
        _samus = __reader.Read<IRoomSamusAccess>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjects_1);
        _places = __reader.Read<RoomObjectPlaceList>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjects))) return;
        __registry.Node<SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjects>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjects"), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjects(__writer);
        }, __reader => new SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjects(__reader, default), (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjects(__visitor);
        });
    }

    /// <summary>
    /// One descriptor per serialized field, named after the field it tags.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjects_0 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjects", "_samus");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_SamusEaterObjects_1 = new StateGraphField("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjects", "_places");
}
