/*
 * Runs the save, map and refill stations placed in one room. Setup methods rewrite each station's
 * blocks in the room's level data and turn the placement into a station object. Collision
 * notification then turns Samus touching those blocks into station triggers. A save station moves
 * through a fixed order: a floor landing triggers it, ResolveSaveStationConfirmation handles the
 * yes/no answer, and CompleteSaveStation closes it; each way out sets SaveStationLockedOut so the
 * same room entry cannot retrigger it. Access stations are found from their side blocks through
 * the rule offsets, and map stations are kept in a list so they can resume after the map screen
 * unpauses.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

// Owns room-scope station behavior constructed by RoomObjectRegistry and driven through
// RoomObjects. Station rules come from typed room placements and StationAccessRuleDefinitions.
internal sealed partial class StationObjects : IStateGraphNode
{
    /// <summary>
    /// Samus is fetched through Current at each use rather than kept in a field of this class.
    /// </summary>
    private readonly IRoomSamusAccess _samus;
    private readonly IRoomObjectDrawing _drawing;
    private readonly RoomObjectPlaceList _places;
    private readonly RoomObjectSoundQueue _sounds;
    /// <summary>
    /// Filled only by SetupAccessStation, and only for rules whose reward is AreaMap;
    /// ResumeMapStationsAfterUnpause walks this list.
    /// </summary>
    private readonly List<AccessStationObject> _mapStations = [];

    internal StationObjects(
        SharedGameState system,
        IRoomSamusAccess samus,
        IRoomObjectDrawing drawing,
        RoomObjectPlaceList places,
        RoomObjectSoundQueue sounds)
    {
        System = system;
        _samus = samus;
        _drawing = drawing;
        _places = places;
        _sounds = sounds;
    }

    /// <summary>
    /// While true, TryNotifySaveStationFloor still reports the floor as handled but never calls
    /// Trigger. This class only ever sets it to true: on a "No" answer, on completion, or through
    /// LockSaveStationForCurrentRoomEntry.
    /// </summary>
    internal bool SaveStationLockedOut { get; set; }

    // Map stations placed in this room resume once the map screen is unpaused.
    public void ResumeMapStationsAfterUnpause()
    {
        foreach (AccessStationObject mapStation in _mapStations)
            mapStation.ResumeAfterMapUnpause();
    }

    public void LockSaveStationForCurrentRoomEntry() =>
        SaveStationLockedOut = true;

    /// <summary>
    /// Handles the answer to the save prompt and throws unless the station is AwaitingConfirmation.
    /// "No" ends the save, locks the station out and returns false. "Yes" aligns and locks Samus,
    /// queues the saving sound, starts the animation on the activation block and returns true.
    /// </summary>
    public bool ResolveSaveStationConfirmation(
        SaveStationActivation activation,
        SaveChoice choice,
        RoomLevelData level)
    {
        Ensure.NotNull(level, nameof(level));
        SaveStationObject station = activation.Station;
        if (station.SavePhase != SaveStationPhase.AwaitingConfirmation)
        {
            throw new InvalidOperationException(
                $"Save station {activation.SavesAt} returned confirmation while in {station.SavePhase}.");
        }

        if (choice == SaveChoice.No)
        {
            station.EndSave();
            SaveStationLockedOut = true;
            return false;
        }

        IRoomSamus samus = _samus.Current;
        // Replaces Samus's whole-pixel X with the block boundary chosen by NearestBlockBoundary
        // before the animation starts; the fractional part is left to WithWholeX.
        samus.Position = samus.Position.WithWholeX(
            RoomGridConversions.NearestBlockBoundary(samus.Position.X.Whole));
        samus.FaceForward();
        // Player control stays locked from here until CompleteSaveStation calls Unlock.
        samus.Control.LockOutPlayer();
        _sounds.Queue(SamusSound.Saving, SoundRequestPriority.Normal);
        station.StartSaveAnimation(_drawing, level, activation.Block);
        return true;
    }

    /// <summary>
    /// Runs when the completion message closes and throws unless the station is
    /// AwaitingCompletionMessageClose. It releases the control lock taken in
    /// ResolveSaveStationConfirmation, ends the save and sets the lockout.
    /// </summary>
    public void CompleteSaveStation(SaveStationActivation activation)
    {
        SaveStationObject station = activation.Station;
        if (station.SavePhase != SaveStationPhase.AwaitingCompletionMessageClose)
        {
            throw new InvalidOperationException(
                $"Save station {activation.SavesAt} completed save-completed message while in " +
                $"{station.SavePhase}.");
        }

        _samus.Current.Control.Unlock();
        station.EndSave();
        SaveStationLockedOut = true;
    }

    internal static void SetupElevatorPlatform(RoomLevelData level, RoomObjectPlace place)
    {
        Ensure.NotNull(level, nameof(level));
        Ensure.NotNull(place, nameof(place));
        // The place becomes the platform object first, and then its block is deactivated in the
        // level data.
        place.Become(new ElevatorPlatformObject());
        level.Deactivate(place.Block);
    }

    internal static void SetupSaveStation(
        RoomLevelData level,
        RoomObjectPlace place,
        LoadStation savedAt)
    {
        Ensure.NotNull(level, nameof(level));
        Ensure.NotNull(place, nameof(place));
        // The special block with the SaveStationFloor reaction is what TryNotifyStationCollision
        // later recognises through IsSaveStationFloor.
        WriteStationBlock(
            level,
            place.Block,
            RoomCollisionType.SpecialBlock,
            RoomBlockBehavior.Reacting(SpecialBlockReaction.SaveStationFloor));
        place.Become(new SaveStationObject(savedAt));
    }

    internal void SetupAccessStation(
        RoomLevelData level,
        AreaId area,
        RoomObjectPlace place,
        StationAccessRule rule)
    {
        Ensure.NotNull(level, nameof(level));
        Ensure.NotNull(place, nameof(place));
        Ensure.NotNull(rule, nameof(rule));

        // The station block itself turns solid with no behavior, so touching it never reaches the
        // station logic; only the side blocks do.
        WriteStationBlock(level, place.Block, RoomCollisionType.SolidBlock, null);

        StationAnimation animation;
        // A station whose rule has an acquired animation, in an area whose map is already held,
        // gets no access blocks at all, so it can no longer be triggered. Every other case writes
        // both side blocks and uses the rule's normal animation.
        if (rule.AcquiredAnimation is StationAnimation acquired && System.HasAreaMap(area))
        {
            animation = acquired;
        }
        else
        {
            // The offsets are added to the station column. For example, a station at column 10
            // with RightOffset 1 and LeftOffset -1 gets access blocks at columns 11 and 9, each
            // passed through GridBlock.
            WriteAccessBlock(
                level,
                level.GridBlock(place.Block + new Offset16<RoomBlocks>(rule.RightOffset, 0)),
                new StationAccess(rule.Kind, HorizontalDirection.Right));
            WriteAccessBlock(
                level,
                level.GridBlock(place.Block + new Offset16<RoomBlocks>(rule.LeftOffset, 0)),
                new StationAccess(rule.Kind, HorizontalDirection.Left));
            animation = rule.Animation;
        }
        var station = new AccessStationObject(rule, area, animation);
        place.Become(station);
        // Map stations are listed even when the acquired animation was chosen.
        if (rule.Reward == StationReward.AreaMap)
            _mapStations.Add(station);
    }

    private static void WriteAccessBlock(
        RoomLevelData level,
        Position16<RoomBlocks> block,
        StationAccess access)
    {
        // An offset that lands outside the room size is treated as bad room data and throws
        // instead of writing.
        if (!level.Size.Contains(block))
        {
            throw new InvalidDataException(
                $"Station access setup targets out-of-room block {block}.");
        }
        // The reaction comes from the StationAccesses table keyed by station kind and side, which
        // TryGetStationAccess decodes again on collision.
        WriteStationBlock(
            level,
            block,
            RoomCollisionType.SpecialBlock,
            RoomBlockBehavior.Reacting(
                BlockReactionDefinitions.StationAccesses.ReactionFor(access)));
    }

    private static void WriteStationBlock(
        RoomLevelData level,
        Position16<RoomBlocks> block,
        RoomCollisionType collisionType,
        RoomBlockBehavior? behavior)
    {
        // A null behavior writes only the collision type, as used for the solid station block.
        if (behavior is RoomBlockBehavior value)
            level.SetCollisionAndBehavior(block, collisionType, value);
        else
            level.SetCollision(block, collisionType);
    }

    // Decodes block reactions against this room's level data and placed stations.
    public bool TryNotifyStationCollision(
        RoomLevelData level,
        Position16<RoomBlocks> touched,
        RoomBlockBehavior behavior,
        SamusCollisionPose collisionPose,
        Axis axis,
        bool movingPositive)
    {
        Ensure.NotNull(level, nameof(level));
        // The save floor is checked first; otherwise the block must decode as a station access.
        // The result is false when neither matches or no active placement is found. It is true
        // when a station placement was found, even if nothing was triggered.
        if (behavior.IsSaveStationFloor)
        {
            return TryNotifySaveStationFloor(
                touched,
                collisionPose,
                axis,
                movingPositive);
        }
        return
            behavior.TryGetStationAccess(out StationAccess access) &&
            TryNotifyStationAccess(
                level,
                touched,
                access,
                collisionPose,
                axis,
                movingPositive);
    }

    // Only the floor's centered landing starts the prompt.
    private bool TryNotifySaveStationFloor(
        Position16<RoomBlocks> floor,
        SamusCollisionPose collisionPose,
        Axis axis,
        bool movingPositive)
    {
        // Placements are scanned from the last one, and the first active SaveStationObject on this
        // exact floor block ends the search. Return true means the touch was claimed, whether or
        // not it triggered.
        foreach (RoomObjectPlace place in _places.FromLastPlace)
        {
            if (!place.Active || place.Block != floor)
                continue;
            if (place.Behaviour is not SaveStationObject station)
                continue;
            // Trigger needs a vertical contact moving in the positive direction, the
            // StandingNormal pose, the centering check, an Inactive station and no lockout; any
            // other contact is claimed silently.
            if (axis == Axis.Vertical &&
                movingPositive &&
                collisionPose == SamusCollisionPose.StandingNormal &&
                IsSaveStationTriggerCentered(place.Block) &&
                station.SavePhase == SaveStationPhase.Inactive &&
                !SaveStationLockedOut)
            {
                station.Trigger();
            }
            return true;
        }
        return false;
    }

    // Horizontal movement into either docking wall triggers the station unless its refill
    // is already full.
    private bool TryNotifyStationAccess(
        RoomLevelData level,
        Position16<RoomBlocks> accessBlock,
        StationAccess access,
        SamusCollisionPose collisionPose,
        Axis axis,
        bool movingPositive)
    {
        // The station block is found by stepping back from the access block. For example, if the
        // rule puts the right side 1 column from the station, an access block at column 11 leads
        // to the station at column 10.
        StationAccessRule rule = StationAccessRuleDefinitions.Rules[access.Station];
        int columnsFromAccess = rule.ColumnsToAccessOn(access.Side);
        Position16<RoomBlocks> stationBlock = level.GridBlock(
            accessBlock - new Offset16<RoomBlocks>(columnsFromAccess, 0));
        foreach (RoomObjectPlace place in _places.FromLastPlace)
        {
            if (!place.Active || place.Block != stationBlock)
                continue;
            if (place.Behaviour is not AccessStationObject station)
                continue;
            // Samus must be pushing toward the station from outside. On the right access block
            // that means moving negative into a wall on her left; on the left access block it
            // means moving positive into a wall on her right.
            bool collidingWithWall = access.Side == HorizontalDirection.Right
                ? !movingPositive && collisionPose == SamusCollisionPose.RanIntoWallLeft
                : movingPositive && collisionPose == SamusCollisionPose.RanIntoWallRight;
            if (axis == Axis.Horizontal &&
                collidingWithWall &&
                station.AcceptsTouch)
            {
                // Only Refills rewards can count as full; any other reward, such as an area map,
                // always triggers when the wall and AcceptsTouch checks pass.
                bool alreadyFull = station.Rule.Reward is StationReward.Refills refills &&
                    StationRefills.IsFull(refills.Refill, _samus.Current);
                if (!alreadyFull)
                {
                    station.Trigger(accessBlock, access);
                    // Samus is held at the station only when a trigger actually happened.
                    _samus.Current.Control.LockAtStation();
                }
            }
            return true;
        }
        return false;
    }

    // Save activation range: Samus's leftmost pixel must be in the actual block.
    private bool IsSaveStationTriggerCentered(Position16<RoomBlocks> block)
    {
        int x = _samus.Current.Position.X.Whole;
        // A whole X under 8 is rejected first, so x - 8 is never negative; the shifted pixel's
        // column must equal the station block's column.
        return x >= 8 && RoomGridConversions.PixelToBlock(x - 8) == block.X;
    }

    internal IRoomSamus Samus => _samus.Current;
    internal SharedGameState System { get; }

#pragma warning disable CA1822 // State readback is exact-type generated, never an extension method.
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_StationObjects(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_StationObjects(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomObjects_StationObjects(IStateGraphWriter __writer)
    {
        // The seven Field/Write pairs are written in a fixed order, and the reading constructor
        // reads them back in that same order and count, so a new field must be added to both in
        // the same position.
        __writer.Fields(7);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_0);
        __writer.Write(_samus);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_1);
        __writer.Write(_drawing);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_2);
        __writer.Write(_places);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_3);
        __writer.Write(_sounds);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_4);
        __writer.Write(_mapStations);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_5);
        __writer.WriteScalar(SaveStationLockedOut);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_6);
        __writer.Write(this.System);
    }
    private readonly static global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_0 = new("SuperMetroid.Core.Rooms.RoomObjects.StationObjects", "_samus");
    private readonly static global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_1 = new("SuperMetroid.Core.Rooms.RoomObjects.StationObjects", "_drawing");
    private readonly static global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_2 = new("SuperMetroid.Core.Rooms.RoomObjects.StationObjects", "_places");
    private readonly static global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_3 = new("SuperMetroid.Core.Rooms.RoomObjects.StationObjects", "_sounds");
    private readonly static global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_4 = new("SuperMetroid.Core.Rooms.RoomObjects.StationObjects", "_mapStations");
    private readonly static global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_5 = new("SuperMetroid.Core.Rooms.RoomObjects.StationObjects", "SaveStationLockedOut");
    private readonly static global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_6 = new("SuperMetroid.Core.Rooms.RoomObjects.StationObjects", "System");
    /// <summary>
    /// Lists the same children as the writer except SaveStationLockedOut, which is a scalar bool
    /// and holds no references.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_StationObjects(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_0, _samus);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_1, _drawing);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_2, _places);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_3, _sounds);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_4, _mapStations);
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_6, this.System);
    }
    private void __StateVisit_SuperMetroid_Core_Rooms_RoomObjects_StationObjects(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rooms_RoomObjects_StationObjects(__visitor);
    }
    /// <summary>
    /// Registers the new instance with Created(this) before reading any field, then assigns each
    /// field in the exact order the writer emitted them.
    /// </summary>
    [SetsRequiredMembers]
    private StationObjects(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(7);
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_0);
        _samus = __reader.Read<IRoomSamusAccess>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_1);
        _drawing = __reader.Read<IRoomObjectDrawing>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_2);
        _places = __reader.Read<RoomObjectPlaceList>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_3);
        _sounds = __reader.Read<RoomObjectSoundQueue>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_4);
        _mapStations = __reader.Read<List<AccessStationObject>>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_5);
        SaveStationLockedOut = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomObjects_StationObjects_6);
        this.System = __reader.Read<global::SuperMetroid.Core.Progression.SharedGameState>();
    }
#pragma warning disable CA1822 // State registration is static generated code.
    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Registration stops here when Begin returns false. Otherwise it registers this node's
        // writer, reader and visitor, plus the List<AccessStationObject> type needed for
        // _mapStations.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Rooms.RoomObjects.StationObjects))) return;
        __registry.Node<global::SuperMetroid.Core.Rooms.RoomObjects.StationObjects>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationObjects"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomObjects_StationObjects(__writer), __reader => new global::SuperMetroid.Core.Rooms.RoomObjects.StationObjects(__reader, default(StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_RoomObjects_StationObjects(__visitor));
        __registry.List<global::SuperMetroid.Core.Rooms.RoomObjects.AccessStationObject>();
    }
#pragma warning restore CA1822
#pragma warning restore CA1822
}
