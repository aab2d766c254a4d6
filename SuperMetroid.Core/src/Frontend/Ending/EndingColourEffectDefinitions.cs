namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// The ending's colour-effect definitions, which Core's state-graph registration names; the
/// ending's colour effects are kept and shown by <see cref="EndingColours"/>.
/// </summary>
internal static partial class EndingColourEffectDefinitions;
