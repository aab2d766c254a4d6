namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Missiles, Supers, energy tanks, and reserve tanks use this benign contact body.</summary>
internal readonly partial record struct PermanentCollectibleObject(
    InWorldCollectibleKind Kind,
    CollectiblePresentation Presentation) : IStateGraphNode;
