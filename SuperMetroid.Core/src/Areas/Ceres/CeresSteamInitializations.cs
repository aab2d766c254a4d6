/*
 * Each steam variant's setup, its way and action, comes from the shared definitions table.
 */
namespace SuperMetroid.Core.Areas.Ceres;

internal static partial class CeresSteamInitializations
{
    internal static CeresSteamInitialization Initialization(CeresSteamVariant variant) =>
        CeresSteamDefinitions.Initializations[variant];
}
