/*
 * Names an optional second picture for a frame; the string result may be null.
 */
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies;

internal interface IEnemySecondPicture
{
    string? SecondPictureOf(EnemyFrameId frame);
}
