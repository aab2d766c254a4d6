/*
 * Registers CeresSceneActors with the state graph registry under its full name alone, with no
 * fields or delegates. When Begin returns false for the type, no name is recorded.
 */
#nullable enable

using global::System.Collections.Generic;
using global::System.Collections.Immutable;
using global::System.Runtime.CompilerServices;
using global::SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;

#pragma warning disable
partial class CeresSceneActors
{
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(CeresSceneActors)))
        {
            return;
        }

        __registry.Name(typeof(CeresSceneActors), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresSceneActors"));
    }
}
