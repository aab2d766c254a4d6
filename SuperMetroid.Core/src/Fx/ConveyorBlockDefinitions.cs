/*
 * Maps the four special-air reactions that act as conveyors to a direction and a carry condition;
 * two carry only on foot with power, two carry always, and any reaction absent from the map is not
 * a conveyor.
 */
namespace SuperMetroid.Core.Fx;

using System.Collections.Generic;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

internal static partial class ConveyorBlockDefinitions
{
    /// <summary>
    /// Two whole pixels in each direction; the leftward value is the exact negation of the
    /// rightward one.
    /// </summary>
    public static readonly SignedSixteenSixteen RightwardCarry = SignedSixteenSixteen.FromWholePixels(2);

    public static readonly SignedSixteenSixteen LeftwardCarry = SignedSixteenSixteen.FromWholePixels(-2);

    public static readonly IReadOnlyDictionary<SpecialAirReaction, ConveyorBlock> Conveyors = new Dictionary<SpecialAirReaction, ConveyorBlock>
    {
        [SpecialAirReaction.RightwardConveyorOnFoot] = new ConveyorBlock(HorizontalDirection.Right, ConveyorCarryCondition.OnFootWithPower),
        [SpecialAirReaction.LeftwardConveyorOnFoot] = new ConveyorBlock(HorizontalDirection.Left, ConveyorCarryCondition.OnFootWithPower),
        [SpecialAirReaction.RightwardConveyor] = new ConveyorBlock(HorizontalDirection.Right, ConveyorCarryCondition.Always),
        [SpecialAirReaction.LeftwardConveyor] = new ConveyorBlock(HorizontalDirection.Left, ConveyorCarryCondition.Always),
    };
}
