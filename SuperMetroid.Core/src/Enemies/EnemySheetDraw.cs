using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.Corpses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

/// <summary>
///<b>One enemy frame that comes out of a pre-wired sheet rather than drawn by hand.</b> The record
/// names the enemy, the frame in its sheet and the screen origin it lands on; what else the queue
/// carries rides along as optional extras — a <see cref="PictureShading"/> for the washes, the
/// <see cref="CorpseRotRows"/> of a carcass and, where set, an <see cref="ActorDepth"/> for its layer.
/// </summary>
internal sealed partial record EnemySheetDraw(
    EnemyDefinitionId Enemy,
    string Frame,
    Offset16<ScreenPixels> Origin) : IStateGraphNode
{
    /// <summary>
    /// Init-only: change shading through a with-expression, which builds a new record.
    /// </summary>
    public PictureShading Shading { get; init; }

    public CorpseRotRows RotRows { get; init; }

    /// <summary>
    /// Null means no layer was given, so readers must check before use.
    /// </summary>
    public ActorDepth? Depth { get; init; }
}
