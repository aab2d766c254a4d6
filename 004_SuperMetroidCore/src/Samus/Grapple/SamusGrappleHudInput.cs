namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// Declares no members, so nothing here reads or changes grapple state.
/// </summary>
internal static partial class SamusGrappleHudInput
{
}
