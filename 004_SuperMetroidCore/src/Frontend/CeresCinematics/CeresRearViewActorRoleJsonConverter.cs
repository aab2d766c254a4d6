namespace SuperMetroid.Core.Frontend.CeresCinematics;

// Writes rear-view actor roles as their stable installed keys.
sealed class CeresRearViewActorRoleJsonConverter()
    : InstalledKeyJsonConverter<CeresRearViewActorRole>(CeresRearViewActorRoleKeys.Installed)
{
}
