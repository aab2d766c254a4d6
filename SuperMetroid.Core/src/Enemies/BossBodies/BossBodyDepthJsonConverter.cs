using System.Text.Json;
using System.Text.Json.Serialization;

namespace SuperMetroid.Core.Enemies.BossBodies;

/// <summary>Serializes <see cref="BossBodyDepth"/> by its installed key.</summary>
internal sealed partial class BossBodyDepthJsonConverter : InstalledKeyJsonConverter<BossBodyDepth>
{
    /// <summary>Creates the converter.</summary>
    public BossBodyDepthJsonConverter() : base(BossBodyDepthKeys.Installed) { }
}
