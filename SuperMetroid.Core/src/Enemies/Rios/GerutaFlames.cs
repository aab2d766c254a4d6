/*
 * Two flame directions for Geruta; Ascending is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.Rios;

internal enum GerutaFlames
{
    Ascending,
    Descending
}
