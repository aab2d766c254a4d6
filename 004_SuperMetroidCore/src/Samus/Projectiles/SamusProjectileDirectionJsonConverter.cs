
namespace SuperMetroid.Core.Samus.Projectiles;

[State(
    "SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirectionJsonConverter"
)]
internal sealed class SamusProjectileDirectionJsonConverter
    : InstalledKeyJsonConverter<SamusProjectileDirection>
{
    /// <summary>
    /// Directions are read and written through the installed key set, so saved values use those
    /// keys.
    /// </summary>
    public SamusProjectileDirectionJsonConverter()
        : base(SamusProjectileDirectionKeys.Installed)
    {
    }
}
