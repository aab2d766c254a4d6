/*
 * Provides the portrait's eye corner position and registers the class by name with the state
 * graph.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;

internal static partial class IntroEyeAnimationDefinitions
{
    /// <summary>
    /// Each read builds a new position at plane pixels (136, 104).
    /// </summary>
    internal static Position16<PlanePixels> PortraitEyeCorner => new Position16<PlanePixels>(
        136,
        104);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Frontend.Intro.IntroEyeAnimationDefinitions)))
        {
            return;
        }
        // Only a name is registered here, so no instance data is involved.
        __registry.Name(typeof(global::SuperMetroid.Core.Frontend.Intro.IntroEyeAnimationDefinitions), new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroEyeAnimationDefinitions"));
    }
}
