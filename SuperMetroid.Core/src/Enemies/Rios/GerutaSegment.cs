/*
 * Seven Geruta segments; Ascending is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.Rios;

internal enum GerutaSegment
{
    Ascending,
    Descending,
    FlamesAscending,
    FlamesDescending,
    Idle,
    StartAscending,
    StartDescending
}
