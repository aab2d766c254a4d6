using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.Core.Areas.Ceres;

/// <summary>
/// Keeps the escape shaking: while the escape is under way and no earthquake is running, starts a
/// strong or a light diagonal earthquake depending on a random draw.
/// </summary>
internal sealed partial class CeresEscapeQuake : IStateGraphNode
{
    private readonly EnemyRoomBinding room;
    private readonly RoomEarthquake earthquake;
    private readonly ICeresEscapeStatus escape;

    public CeresEscapeQuake(EnemyRoomBinding room, RoomEarthquake earthquake, ICeresEscapeStatus escape)
    {
        this.room = room;
        this.earthquake = earthquake;
        this.escape = escape;
    }

    internal void Keep(EarthquakeReach reach)
    {
        CeresEscapeStatus status = escape.CeresStatus;
        // A new quake starts only once the previous one has finished, so quakes follow each other
        // without overlapping while the escape is active.
        if (status == CeresEscapeStatus.Inactive || status == CeresEscapeStatus.RidleyEscaped || earthquake.IsShaking)
        {
            return;
        }

        // The random value is read only when a quake is about to start.
        if (CeresDoorQuakeDefinitions.StrongQuake.IsTakenBy(room.Random.Read()))
        {
            earthquake.Start(new EarthquakeShake(EarthquakeStrength.Strong, EarthquakeDirection.Diagonal, reach), 4);
        }
        else
        {
            earthquake.Start(new EarthquakeShake(EarthquakeStrength.Light, EarthquakeDirection.Diagonal, reach), 2);
        }
    }
}
