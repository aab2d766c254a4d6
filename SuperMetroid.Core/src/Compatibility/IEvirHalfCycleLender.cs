namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// What an Evir body's borrowed first half-cycle reads from the enemy listed at a place: whether
/// the place is empty, whether it holds an Evir spit, and its direction-change period.
/// </summary>
public interface IEvirHalfCycleLender<in TEnemy>
{
    bool IsEmpty(TEnemy enemy);

    bool IsEvirSpit(TEnemy enemy);

    int DirectionChangePeriod(TEnemy enemy);
}
