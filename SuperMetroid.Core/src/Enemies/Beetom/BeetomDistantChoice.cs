using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Beetom;

/// <summary>
/// Heading is null for the idle outcome in the decision table; every hop outcome sets one.
/// </summary>
internal readonly partial record struct BeetomDistantChoice(
    BeetomAction Action,
    HorizontalDirection? Heading);
