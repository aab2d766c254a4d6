/*
 * An internal enum with a single member, Spinning, which is therefore also its default value.
 */
namespace SuperMetroid.Core.Enemies.Alcoon;

internal enum AlcoonFireballSegment
{
    Spinning,
}
