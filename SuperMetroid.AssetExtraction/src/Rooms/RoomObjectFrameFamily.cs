using System.Linq;
using System.Collections.Generic;

using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Rooms;


/// <summary>
/// A named family of frames belonging to a room object.
/// </summary>
/// <param name="FileName">the name of the file the family belongs to</param>
/// <param name="Name">the name of the family</param>
/// <param name="Frames">the frames that belong to this family</param>
internal sealed partial record RoomObjectFrameFamily<TFrame>(
    string FileName,
    string Name,
    IReadOnlyList<RoomObjectFamilyFrame<TFrame>> Frames) : IStateGraphNode
{
    /// <inheritdoc cref="RoomObjectFrameFamily{TFrame}" path="/param[@name='FileName']" />
    [StateGraph]
    public string FileName { get; init; } = FileName;

    /// <inheritdoc cref="RoomObjectFrameFamily{TFrame}" path="/param[@name='Name']" />
    [StateGraph]
    public string Name { get; init; } = Name;

    /// <inheritdoc cref="RoomObjectFrameFamily{TFrame}" path="/param[@name='Frames']" />
    [StateGraph]
    public IReadOnlyList<RoomObjectFamilyFrame<TFrame>> Frames { get; init; } = Frames;

    /// <summary>
    /// Built once from the constructor argument, so a with-expression that sets Frames copies this
    /// field unchanged. ToDictionary throws if two frames share the same Frame value.
    /// </summary>
    private readonly Dictionary<TFrame, RoomObjectFamilyFrame<TFrame>> byFrame
        = Frames.ToDictionary(static frame => frame.Frame);

    /// <summary>
    /// Every read builds a new dictionary, so callers get their own copy and each access costs a
    /// full pass over byFrame.
    /// </summary>
    public IReadOnlyDictionary<TFrame, string> Ids { get => byFrame.ToDictionary(static entry => entry.Key, static entry => entry.Value.Id); }
}
