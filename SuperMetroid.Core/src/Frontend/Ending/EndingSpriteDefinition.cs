using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// Describes one ending sprite placement and its styled animation.
/// </summary>
[StateGraph]
[StateGraphEnum]
internal readonly partial record struct EndingSpriteDefinition(
        Offset16<ScreenPixels> Position,
        EndingSpriteColouring Colouring,
        EndingSceneAnimation Animation);
