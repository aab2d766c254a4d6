/*
 * Immutable value pairing a shown frame with its composition and pictures, registrable as a
 * state-graph node.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.AssetExtraction.Samus;

internal readonly partial record struct SamusShownBody(
    SamusBodyFrame Frame,
    SamusBodyComposition Composition,
    SamusBodyFramePictures Pictures) : IStateGraphNode
{
    /// <summary>
    /// Explicit implementation: Describe is reachable only through IStateGraphNode.
    /// </summary>
    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
}
