namespace SuperMetroid.AssetExtraction.Installation;

using Audio;

using Bosses;

using Enemies;

using Frontend.Intro;

using Frontend.Ending;

using Frontend.Map;

using Rooms;

using Samus;

using Core;
using static Core.Ensure;

/// <summary>
/// One installed Super Metroid game the editor can read original content from.
/// </summary>
[StateGraph]
[StateGraph(StateGraphRole.Artifact)]
[StateGraph(StateObjectSignificance.Artifact)]
[StateGraph("Original Super Metroid content installed for the editor")]
public sealed partial record GameInstallation(
    [StateGraph("The installation root directory")] string Root) : IStateGraphNode
{
    /// <summary>The directory holding the extracted game content.</summary>
    public string ContentDirectory => Path.Combine(Root, "game");

    /// <summary>The optional import source referenced by the installation.</summary>
    public string RomPath => Path.Combine(Root, "import", "SuperMetroid.smc");
}
