using System.Runtime.InteropServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Progression;

/// <summary>
/// Startup-route values exactly as $0009D6 stores them.
/// </summary>
public static partial class SaveStartupRouteCodec
{
    /// <summary>Returns the save-buffer word for a route.</summary>
    public static int Word(SaveStartupRoute route) =>
        route switch
        {
            SaveStartupRoute.OpeningCinematic => 0,
            SaveStartupRoute.MainGame => 5,
            SaveStartupRoute.CeresElevatorArrival => 31,
            SaveStartupRoute.CeresDestruction => 34,
            _ => throw new ArgumentOutOfRangeException(nameof(route), route, "Undefined startup route."),
        };

    /// <summary>Returns the named route for a save-buffer word.</summary>
    public static SaveStartupRoute Route(int word) =>
        Enum.GetValues<SaveStartupRoute>().SingleOrDefault(route => Word(route) == word, SaveStartupRoute.MainGame);
}
