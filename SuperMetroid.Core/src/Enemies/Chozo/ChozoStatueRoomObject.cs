/*
 * Defines four named Chozo statue room objects, each pairing a factory that builds a
 * RoomObjectBehaviour from a ChozoStatueObjectSpawn with a set-up action run on a spawn. The
 * constructor is private, so only code in this class can make instances. Create and SetUp just
 * forward to the stored delegates, and they share no state beyond those delegates.
 */
using System;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Enemies.Chozo;

[StateGraph("SuperMetroid.Core.Enemies.Chozo.ChozoStatueRoomObject")]
public sealed partial class ChozoStatueRoomObject
{
    ChozoStatueRoomObject(
        string name,
        Func<ChozoStatueObjectSpawn, RoomObjectBehaviour> create,
        Action<ChozoStatueObjectSpawn> setUp)
    {
        _name = name;
        _create = create;
        _setUp = setUp;
    }

    /// <summary>
    /// Neither slope-access factory reads its spawn, and both set-ups do nothing, so these two
    /// entries differ only in which ChozoSlopeAccessObject form they return.
    /// </summary>
    public static ChozoStatueRoomObject SlopeAccessOpening { get; } = new(
        nameof(SlopeAccessOpening),
        _ => ChozoSlopeAccessObject.Clearing(),
        _ => { });
    public static ChozoStatueRoomObject SlopeAccessClosing { get; } = new(
        nameof(SlopeAccessClosing),
        _ => ChozoSlopeAccessObject.Blocking(),
        _ => { });

    /// <summary>
    /// Set-up writes crumble-plug air at spawn.Block. The next entry is identical except that the
    /// left block comes from AtFoundBlock instead of AtFixedBlock.
    /// </summary>
    public static ChozoStatueRoomObject PlugCrumbleAtHand { get; } = new(
        nameof(PlugCrumbleAtHand),
        _ => new TerrainChangeObject(ChozoStatueObjectDefinitions.CrumblePlug),
        spawn => spawn.Level.SetTerrain(
            spawn.Block,
            ChozoStatueObjects.CrumblePlugAir(CrumblePlugLeftBlock.Spawn.AtFixedBlock)));
    public static ChozoStatueRoomObject PlugCrumbleUnderFootstep { get; } = new(
        nameof(PlugCrumbleUnderFootstep),
        _ => new TerrainChangeObject(ChozoStatueObjectDefinitions.CrumblePlug),
        spawn => spawn.Level.SetTerrain(
            spawn.Block,
            ChozoStatueObjects.CrumblePlugAir(CrumblePlugLeftBlock.Spawn.AtFoundBlock)));

    readonly string _name;
    readonly Func<ChozoStatueObjectSpawn, RoomObjectBehaviour> _create;
    readonly Action<ChozoStatueObjectSpawn> _setUp;

    /// <summary>
    /// Invokes the factory on every call, and nothing is cached here.
    /// </summary>
    internal RoomObjectBehaviour Create(ChozoStatueObjectSpawn spawn)
    {
        return _create(spawn);
    }

    internal void SetUp(ChozoStatueObjectSpawn spawn)
    {
        _setUp(spawn);
    }

    /// <summary>
    /// Returns the nameof value given at construction, e.g. "PlugCrumbleAtHand".
    /// </summary>
    public override string ToString()
    {
        return _name;
    }
}
