/*
 * Describes the noob-tube placement setup by reporting its room-object kind and handing the setup
 * work to the matching family method.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Rooms.RoomObjects;

[StateGraph(typeof(global::SuperMetroid.Core.Rooms.RoomObjects.NoobTubeSetup), "SuperMetroid.Core.Rooms.RoomObjects.NoobTubeSetup")]
[StateGraph]
internal sealed partial record NoobTubeSetup : RoomObjectPlacementSetup
{
    protected override Type EqualityContract => typeof(NoobTubeSetup);
    internal override RoomObjectKind Kind => RoomObjectKind.NoobTube;
    /// <summary>
    /// The caller supplies the setups collection, and this record chooses the noob-tube entry.
    /// </summary>
    internal override void SetUp(IRoomObjectFamilySetups setups) => setups.SetUpNoobTube();
}
