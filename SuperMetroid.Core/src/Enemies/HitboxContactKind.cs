/*
 * Two kinds of hitbox contact; Shot is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies;

public enum HitboxContactKind
{
    Shot,
    Touch
}
