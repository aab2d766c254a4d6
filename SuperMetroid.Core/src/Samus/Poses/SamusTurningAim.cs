/*
 * Three internal turning aims: Up is 0, Neutral 1 and Down 2.
 */
namespace SuperMetroid.Core.Samus.Poses;

internal enum SamusTurningAim
{
    Up,
    Neutral,
    Down
}
