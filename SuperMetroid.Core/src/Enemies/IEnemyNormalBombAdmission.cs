/*
 * Decides whether normal bombs are admitted, given whether collision uses frame hitboxes.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IEnemyNormalBombAdmission
{
    bool AdmitsNormalBombs(bool collidesByFrameHitboxes);
}
