using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// When the camera scrolls slowly behind a grapple swing: a swing slower than
/// <see cref="FastSwingAngularSpeed"/> has the camera follow Samus only, a faster one adds the
/// extra shift.
/// </summary>
internal static partial class GrappleSlowScrollDefinitions
{
    /// <summary>
    /// Two steps per update, less than half the swing's greatest angular speed (nothing in the
    /// files gives this threshold; it is chosen so that only the swing's slow ends scroll slowly).
    /// </summary>
    internal static AngularSpeed FastSwingAngularSpeed { get; } = AngularSpeed.FromSteps(2);
}
