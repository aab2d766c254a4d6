namespace SuperMetroid.Core.Enemies;

/// <summary>
/// Where a block lies in an enemy's terrain scan: the first, an inner, or the last block of the span.
/// </summary>
public enum EnemyTerrainSpanBlock
{
    First,
    Inner,
    Last,
}
