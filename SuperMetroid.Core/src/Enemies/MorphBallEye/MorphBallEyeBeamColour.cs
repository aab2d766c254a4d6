using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Enemies.MorphBallEye;

/// <summary>
/// One fade level in a Morph Ball Eye beam's 32-frame colour loop.
/// </summary>
[StateGraph]
[StateGraphCatalog(nameof(MorphBallEyeBeamColour.All))]
public readonly partial record struct MorphBallEyeBeamColour
{
    /// <summary>
    /// Index into CycleColors, always 0 to 15 because only All builds instances; Next wraps 15 back
    /// to 0, and the struct's default value has step 0, which is the same as First.
    /// </summary>
    private readonly int step;

    /// <summary>
    /// Private so every step stays a valid palette index.
    /// </summary>
    private MorphBallEyeBeamColour(int step) => this.step = step;

    /// <summary>
    /// The palette step this colour is sampled from.
    /// </summary>
    [StateGraph] private int Step => this.step;

    /// <summary>
    /// Gets every colour in renderer cycle order.
    /// </summary>
    [StateGraph] internal static IReadOnlyList<MorphBallEyeBeamColour> All { get; } =
        [.. Enumerable.Range(0, MorphBallEyeBeamDefinitions.CycleColors.Count).Select(step => new MorphBallEyeBeamColour(step))];

    /// <summary>
    /// Gets the first colour selected by the beam on frames 0 and 16.
    /// </summary>
    public static MorphBallEyeBeamColour First => All[0];

    /// <summary>
    /// Gets the RGB colour for this fade level.
    /// </summary>
    public RgbColor Colour => MorphBallEyeBeamDefinitions.CycleColors[this.Step];

    /// <summary>
    /// Gets the next colour in the 32-frame loop.
    /// </summary>
    public MorphBallEyeBeamColour Next => All[(this.Step + 1) % All.Count];
}
