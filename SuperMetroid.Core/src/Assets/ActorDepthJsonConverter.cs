using System.Text.Json.Serialization;

namespace SuperMetroid.Core.Assets;

/// <summary>
/// Serializes <see cref="ActorDepth"/>'s <c>Installed</c> spelling at the
/// JSON boundary, keeping every artwork record's <c>Depth</c> member
/// byte-identical to its persisted form wherever the artwork is
/// transcribed.
/// </summary>
internal sealed partial class ActorDepthJsonConverter()
    : InstalledKeyJsonConverter<ActorDepth>(ActorDepthKeys.Installed)
{
}
