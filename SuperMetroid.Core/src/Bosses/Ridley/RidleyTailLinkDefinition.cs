using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

// The immutable blueprint a RidleyTailLink is seeded from.
internal readonly partial record struct RidleyTailLinkDefinition(
	SignedEightEight RestDistance,
	SignedEightEight LongestDistance,
	RidleyTailAngle InitialAngle
) : IStateGraphNode;
