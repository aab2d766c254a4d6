using System.Text.Json.Serialization;

namespace SuperMetroid.Core.Saves;

/// <summary>
/// The play-time clock as written into the save file: the clock's four timer values,
/// each a plain number: <c>Hours</c> 0 to 255, <c>Minutes</c>, <c>Seconds</c> and
/// <c>Frames</c> 0 to 59.
/// </summary>
/// <remarks>
/// A save carrying a clock the game could not have counted to is a nonsense-save, so the
/// bounds reject a hand-edited clock the game could not show.
/// </remarks>
/// <param name="Hours">The clock's hours directly, 0 to 255.</param>
/// <param name="Minutes">The clock's minutes directly, 0 to 59.</param>
/// <param name="Seconds">The clock's seconds directly, 0 to 59.</param>
/// <param name="Frames">The clock's frames directly, 0 to 59.</param>
public sealed partial record SaveGameTimeJsonDocument(
    [property: JsonRequired]
    [property: JsonPropertyOrder(0)]
    [property: StateScalar(MaximumExclusive = 0x100UL)]
    int Hours,

    [property: JsonRequired]
    [property: JsonPropertyOrder(1)]
    [property: StateScalar(MaximumExclusive = 0x3CUL)]
    int Minutes,

    [property: JsonRequired]
    [property: JsonPropertyOrder(2)]
    [property: StateScalar(MaximumExclusive = 0x3CUL)]
    int Seconds,

    [property: JsonRequired]
    [property: JsonPropertyOrder(3)]
    [property: StateScalar(MaximumExclusive = 0x3CUL)]
    int Frames);
