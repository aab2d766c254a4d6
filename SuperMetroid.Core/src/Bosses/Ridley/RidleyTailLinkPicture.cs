using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Bosses.Ridley;

// A tail link paired with the enemy frame it is drawn with.
internal readonly partial record struct RidleyTailLinkPicture(RidleyTailLink Link, EnemyFrameId Frame) : IStateGraphNode;
