/*
 * Holds the elevator's fixed tuning values: Samus's vertical offset, its travel speed, and which
 * held gameplay action each travel direction requires.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Elevator;

public static partial class ElevatorActorDefinitions
{
    public const int SamusYOffset = 0x001A;

    internal static readonly SignedSixteenSixteen TravelSpeed =
        SignedSixteenSixteen.FromPixelFraction(3, 2);

    /// <summary>
    /// Only Down and Up have entries here.
    /// </summary>
    internal static readonly Dictionary<VerticalDirection,GameplayAction> RequiredDirectionInputs =
        new()
        {
            [VerticalDirection.Down] = GameplayAction.Down,
            [VerticalDirection.Up] = GameplayAction.Up,
        };
}
