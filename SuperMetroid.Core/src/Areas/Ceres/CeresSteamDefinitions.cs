#nullable enable annotations

using System.Collections.Generic;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Areas.Ceres;

public static partial class CeresSteamDefinitions
{
    // Implements <sec:steam-jet.activation>
    internal static readonly RandomSampleField ActivationDelay = RandomSampleField.OneOf(32);

    // Implements <sec:steam-jet.way>
    internal static readonly IdentityTable<CeresSteamVariant, CeresSteamInitialization> Initializations =
        new(new Dictionary<CeresSteamVariant, CeresSteamInitialization>
        {
            [CeresSteamVariant.Up] = new(CeresSteamWay.Up, CeresSteamAction.HoldsItsPlace),
            [CeresSteamVariant.Left] = new(CeresSteamWay.Left, CeresSteamAction.HoldsItsPlace),
            [CeresSteamVariant.Down] = new(CeresSteamWay.Down, CeresSteamAction.HoldsItsPlace),
            [CeresSteamVariant.Right] = new(CeresSteamWay.Right, CeresSteamAction.HoldsItsPlace),
            [CeresSteamVariant.RotatingElevatorLeft] =
                new(CeresSteamWay.Left, CeresSteamAction.ApplyRotatingElevatorOffset),
            [CeresSteamVariant.RotatingElevatorRight] =
                new(CeresSteamWay.Right, CeresSteamAction.ApplyRotatingElevatorOffset),
        });
}
