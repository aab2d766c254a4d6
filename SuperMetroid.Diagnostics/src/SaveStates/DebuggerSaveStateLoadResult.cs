/*
 * Holds a loaded game together with its metadata and load warnings. BindGame attaches session
 * content and save storage to that same game instance and returns it.
 */
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend;

namespace SuperMetroid.Diagnostics.SaveStates;

internal readonly record struct DebuggerSaveStateLoadResult(
    SuperMetroidGame Game,
    DebuggerSaveStateMetadata Metadata,
    IReadOnlyList<string> Warnings)
{
    internal SuperMetroidGame BindGame(IInstalledSessionContent content, ISessionSaveStorage storage)
    {
        Ensure.NotNull(storage);
        GameSessionComposer.Bind(Game, content, storage);
        return Game;
    }
}
