namespace SuperMetroid.Core.Rendering;

/// <summary>
/// Per-line horizontal scroll effects.
/// </summary>
public abstract partial record LineScroll
{
    /// <summary>
    /// Private protected keeps every subclass inside this assembly.
    /// </summary>
    private protected LineScroll()
    {
    }
}
