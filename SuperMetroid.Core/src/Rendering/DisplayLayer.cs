using System.Collections.Immutable;

namespace SuperMetroid.Core.Rendering;

/// <summary>
///     A self-contained renderable unit.
///
///     The hierarchy is closed to other assemblies: a backend cannot meet a layer
///     subtype it was not written for and silently render it as the base layer or
///     as another subtype with different semantics.
/// </summary>
public abstract partial record DisplayLayer :
    IStateGraphNode
{
    /// <summary>
    /// The private protected constructor keeps subtypes inside this assembly, which is what closes
    /// the hierarchy.
    /// </summary>
    private protected DisplayLayer() { }
}
