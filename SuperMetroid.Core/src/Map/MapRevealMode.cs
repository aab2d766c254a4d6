namespace SuperMetroid.Core.Map;

/// <summary>How much of an area's map is shown before it is explored, by the recorded number.</summary>
public enum MapRevealMode
{
    /// <summary>A cell shows once explored, or once a map station reveals it and the area map is acquired.</summary>
    None = 0,

    /// <summary>A cell shows once explored, or once a map station reveals it.</summary>
    Partial = 1,

    /// <summary>Every discoverable cell shows.</summary>
    Full = 2,
}
