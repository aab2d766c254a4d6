namespace SuperMetroid.Core.Frontend.CeresCinematics;

// Writes rear-view actor roles as their stable installed keys.
sealed partial class CeresRearViewActorRoleJsonConverter()
    : InstalledKeyJsonConverter<CeresRearViewActorRole>(CeresRearViewActorRoleKeys.Installed)
{
}
