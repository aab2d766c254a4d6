namespace SuperMetroid.Core.Frontend.CeresCinematics;

/// <summary>
/// Serialises roles through the fixed keys in ZebesRevealActorRoleKeys.Installed.
/// </summary>
internal sealed partial class ZebesRevealActorRoleJsonConverter() : InstalledKeyJsonConverter<ZebesRevealActorRole>(ZebesRevealActorRoleKeys.Installed);
