using SuperMetroid.Core;

namespace SuperMetroid.Diagnostics.SaveStates;

/// <summary>
///     State-specific operations used after a declared list or hierarchy has connected its edges.
/// </summary>
internal interface IStateGraphChildren : IStateGraphVisitor
{
    /// <summary>
    ///     Supplies a list element at its serialized position after its edge has connected.
    /// </summary>
    void Element(int index, object? value);

    /// <summary>
    ///     Converts and assigns part of its current children only after all parts have connected.
    /// </summary>
    void Part(string step, object? value);
}

/// <summary>
///     Structural view of the compiler's read-only list implementation.
/// </summary>
internal interface ICompilerReadOnlyList
{
    /// <summary>
    /// Takes object so that any array can be tested, whatever its element type.
    /// </summary>
    bool HoldsElementsOf(object array);
}
