namespace SuperMetroid.Core.Areas.Ceres;

/// <summary>How a Ceres steam column is set up: the way it moves and the action it raises.</summary>
internal readonly partial record struct CeresSteamInitialization(
    CeresSteamWay Way,
    CeresSteamAction Action
);
