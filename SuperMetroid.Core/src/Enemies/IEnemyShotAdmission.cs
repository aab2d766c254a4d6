/*
 * A parameterless check of whether shots are admitted.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IEnemyShotAdmission
{
    bool AdmitsShots();
}
