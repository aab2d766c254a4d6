 using System.Collections.Generic; using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Bosses.Crocomire;
/// <summary>
/// One bridge-approach stage: the blocks that crumble and where its dust appears.
/// </summary>
sealed partial record CrocomireBridgeApproachStage(
    IReadOnlyList<Position16<RoomBlocks>> CrumblingBlocks,
    Position16<RoomPixels> Dust) : IStateGraphNode;
