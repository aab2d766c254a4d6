/*
 * Fixes the numbers 0, 1 and 2 that recordings store for the None, Partial and Full map reveal
 * modes, in both directions.
 */
using System.IO;
using SuperMetroid.Core.Map;

namespace SuperMetroid.Diagnostics.Recording;

// Serialized map-reveal values.
public static class MapRevealRecordingNumbering
{
    /// <summary>
    /// Any other stored number fails the read instead of falling back to a default mode.
    /// </summary>
    public static MapRevealMode RecordedMapReveal( int number ) => number switch
    {
        0 => MapRevealMode.None,
        1 => MapRevealMode.Partial,
        2 => MapRevealMode.Full,
        _ => throw new InvalidDataException( $"Controller recording contains undefined map reveal mode {number}." )
    };

    /// <summary>
    /// An undefined enum value throws here, so no number the reader would refuse gets written.
    /// </summary>
    public static int RecordedNumber( this MapRevealMode mode ) => mode switch
    {
        MapRevealMode.None => 0,
        MapRevealMode.Partial => 1,
        MapRevealMode.Full => 2,
        _ => throw new InvalidDataException( $"Cannot record undefined map reveal mode {mode}." )
    };
}
