using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Fx;

// The boundary for special-air body collision: factories supply the exact
// upstream reaction consumed when Samus's body overlaps a special-air
// surface.
public sealed partial class SpecialAirInsideReaction
{
    public static SpecialAirInsideReaction Nothing { get; } = new(nameof(Nothing));

    /// <summary>
    /// The plants set no sand, so PlacesSandReaction is false and Sinking is null for them.
    /// </summary>
    public static SpecialAirInsideReaction BrinstarFloorPlant { get; } =
        new(nameof(BrinstarFloorPlant), plant: SamusEaterObjectDefinitions.Floor);

    public static SpecialAirInsideReaction BrinstarCeilingPlant { get; } =
        new(nameof(BrinstarCeilingPlant), plant: SamusEaterObjectDefinitions.Ceiling);

    /// <summary>
    /// The surface belongs to the sand system but carries no Sinking value; only the sinking kinds
    /// do.
    /// </summary>
    public static SpecialAirInsideReaction QuicksandSurface { get; } =
        new(nameof(QuicksandSurface), sand: SpecialAirInsideSand.Surface);

    public static SpecialAirInsideReaction SubmergingQuicksand { get; } =
        new(
            nameof(SubmergingQuicksand),
            sand: SpecialAirInsideSand.Sinks,
            sinking: QuicksandDefinitions.SubmergingSinkDisplacement);

    /// <summary>
    /// The sandfalls share SubmergingQuicksand's sand kind and differ from it only in displacement.
    /// </summary>
    public static SpecialAirInsideReaction SlowSandfall { get; } =
        new(
            nameof(SlowSandfall),
            sand: SpecialAirInsideSand.Sinks,
            sinking: QuicksandDefinitions.SlowSandfallDisplacement);

    public static SpecialAirInsideReaction FastSandfall { get; } =
        new(
            nameof(FastSandfall),
            sand: SpecialAirInsideSand.Sinks,
            sinking: QuicksandDefinitions.FastSandfallDisplacement);

    private readonly string _name;
    private readonly SpecialAirInsideSand _sand;

    /// <summary>
    /// Private, so the static instances are the only values; none of them sets both a plant and
    /// sand.
    /// </summary>
    private SpecialAirInsideReaction(
        string name,
        SamusEaterObjectDefinition? plant = null,
        SpecialAirInsideSand sand = SpecialAirInsideSand.None,
        SignedSixteenSixteen? sinking = null)
    {
        _name = name;
        Plant = plant;
        _sand = sand;
        Sinking = sinking;
    }

    // The shared Samus eater consumed against the live body rectangle.
    internal SamusEaterObjectDefinition? Plant { get; }

    // Whether this reaction belongs to the sand system.
    internal bool PlacesSandReaction => _sand != SpecialAirInsideSand.None;

    // Whether this reaction is a quicksand surface.
    internal bool IsQuicksandSurface => _sand == SpecialAirInsideSand.Surface;

    // The sand sinking displacement while inside this reaction.
    internal SignedSixteenSixteen? Sinking { get; }

    /// <summary>
    /// The text comes from nameof, so renaming a property changes it.
    /// </summary>
    public override string ToString() => _name;
}

internal enum SpecialAirInsideSand
{
    None,
    Surface,
    Sinks
}
