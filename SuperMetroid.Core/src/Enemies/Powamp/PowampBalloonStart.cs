using System.Text.Json;

using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Powamp;

/// <summary>
///     Starting balloon animation segment and inflation amount.
/// </summary>
/// <param name="Segment">Balloon animation segment.</param>
/// <param name="Inflation">Balloon inflation amount.</param>
internal sealed partial record PowampBalloonStart(
    PowampBalloonSegment Segment,
    PowampBalloonInflation Inflation) : IStateGraphNode;
