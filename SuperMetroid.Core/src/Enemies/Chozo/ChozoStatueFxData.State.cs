/*
 * Registers ChozoStatueFxData by name only; it exposes no catalog members.
 */
namespace SuperMetroid.Core.Enemies.Chozo;

using System;

using SuperMetroid.Core.Spatial;

internal static partial class ChozoStatueFxData
{
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // The early return skips the name registration if the type has already begun.
        if (!__registry.Begin(typeof(ChozoStatueFxData))) return;
        __registry.Name(typeof(ChozoStatueFxData), new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoStatueFxData", Array.Empty<Type>()));
    }
}
