namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// Named by the state-graph registration lists only; no file gives it members.
/// </summary>
internal static partial class RidleyLungeDefinitions
{
}
