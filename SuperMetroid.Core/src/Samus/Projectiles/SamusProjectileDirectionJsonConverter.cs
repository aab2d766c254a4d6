
/*
 * Supplies a parameterless JSON converter for SamusProjectileDirection that hands the installed
 * key set from SamusProjectileDirectionKeys to its key-based base converter.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

[StateGraph(
    "SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirectionJsonConverter"
)]
internal sealed partial class SamusProjectileDirectionJsonConverter
    : InstalledKeyJsonConverter<SamusProjectileDirection>
{
    public SamusProjectileDirectionJsonConverter()
        : base(SamusProjectileDirectionKeys.Installed)
    {
    }
}
