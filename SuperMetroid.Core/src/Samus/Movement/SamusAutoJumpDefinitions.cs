namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The auto-jump definitions, which Core's state-graph registration names; the auto-jump itself is
/// held by <see cref="SamusInputSnapshot"/>.
/// </summary>
internal static partial class SamusAutoJumpDefinitions;
