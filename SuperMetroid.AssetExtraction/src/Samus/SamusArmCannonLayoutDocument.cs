/*
 * Describes the JSON shape of the arm-cannon layout: a format version and one placement record per
 * pose id, both required on read.
 */
using System.Collections.Generic;
using SuperMetroid.Core;
using System.Collections.Immutable;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.AssetExtraction.Samus;

public sealed partial record SamusArmCannonLayoutDocument : IStateGraphNode
{
	public required int Version { get; init; }
	public required Dictionary<SamusPoseId, SamusArmCannonPoseDocument> Poses { get; init; }
}
