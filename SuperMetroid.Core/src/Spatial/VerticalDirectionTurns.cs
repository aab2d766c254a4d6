using System;

namespace SuperMetroid.Core.Spatial;

/// <summary>
/// Turning vertical directions: up becomes down and back.
/// </summary>
public static partial class VerticalDirectionTurns
{
    /// <summary>This direction reversed: up becomes down and back.</summary>
    public static VerticalDirection Reversed(this VerticalDirection direction) => direction switch
    {
        VerticalDirection.Up => VerticalDirection.Down,
        VerticalDirection.Down => VerticalDirection.Up,
        _ => throw new ArgumentOutOfRangeException(nameof(direction), direction, "Not a vertical direction."),
    };

    /// <summary>
    /// Registers only a name: this static class holds no fields, so no node, writer or reader is
    /// described.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SuperMetroid.Core.Spatial.VerticalDirectionTurns)))
            return;
        // The name text identifies this type in saved state.
        __registry.Name(typeof(SuperMetroid.Core.Spatial.VerticalDirectionTurns), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Spatial.VerticalDirectionTurns"));
    }
}
