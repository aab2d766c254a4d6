using SuperMetroid.Core;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace SuperMetroid.Core.Assets;

/// <summary>
/// Section 14.17's "Depth hooks".
/// </summary>
[StateGraph]
[JsonConverter(typeof(ActorDepthJsonConverter))]
public enum ActorDepth
{
    /// <summary>
    /// Hook 1 of four: drawn immediately before the current room's
    /// fixed draw call, ahead of the room and the rest of the engine.
    /// </summary>
    BehindRoom,

    /// <summary>
    /// Hook 2 of four: immediately after the current room's fixed
    /// draw call returns, ahead of the floor draw and everything in
    /// front.
    /// </summary>
    BehindRoomInFrontOfFloor,

    /// <summary>
    /// Hook 3 of four: some point after the floor draw and before hook 4.
    /// </summary>
    BehindFrontParts,

    /// <summary>
    /// Hook 4 of four: immediately before the instruction that
    /// hands control to the main loop's Samus-drawing chain, so
    /// no latch can win it back.
    /// </summary>
    InFront
}

/// <summary>
/// Section 14.17's "Depth hooks", the installed spellings of
/// <see cref="ActorDepth"/>.
/// </summary>
internal static partial class ActorDepthKeys
{
    /// <summary>
    /// An artwork record's Depth is persisted as one of these strings through
    /// ActorDepthJsonConverter, so reordering the enum members does not change saved artwork.
    /// Editing a string does, and must be matched wherever the artwork is transcribed.
    /// </summary>
    internal static InstalledKeys<ActorDepth> Installed { get; } = new(
        new Dictionary<ActorDepth, string>
        {
            [ActorDepth.BehindRoom] = "BehindRoom",
            [ActorDepth.BehindRoomInFrontOfFloor] = "BehindRoomInFrontOfFloor",
            [ActorDepth.BehindFrontParts] = "BehindFrontParts",
            [ActorDepth.InFront] = "InFront"
        });
}
