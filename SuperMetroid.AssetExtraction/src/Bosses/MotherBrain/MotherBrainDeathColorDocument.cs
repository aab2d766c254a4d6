/*
 * Records give the JSON shape of Mother Brain's death colors, with body fade stages split into
 * body and back-leg palettes plus corpse fade frames; the records enforce no counts, and
 * MotherBrainDeathColorFile.Read checks them.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

[StateGraph(
    "SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainDeathColorDocument")]
public sealed partial record MotherBrainDeathColorDocument
{
    /// <summary>
    /// Read accepts only 3. BodyFade needs 16 stages and CorpseFade 8 frames of 15 colors.
    /// </summary>
    public required int Version { get; init; }
    /// <summary>
    /// Stages keep their order, and a null stage fails in Read with its index named.
    /// </summary>
    public required MotherBrainBodyColoursDocument[] BodyFade { get; init; }
    /// <summary>
    /// The outer index is the frame and the inner one the color.
    /// </summary>
    public required PaletteRgb5[][] CorpseFade { get; init; }
}

[StateGraph(
    "SuperMetroid.AssetExtraction.Bosses.MotherBrain.MotherBrainBodyColoursDocument")]
public sealed partial record MotherBrainBodyColoursDocument
{
    /// <summary>
    /// Read requires exactly 14 colors here and in BackLegs.
    /// </summary>
    public required PaletteRgb5[] Body { get; init; }
    public required PaletteRgb5[] BackLegs { get; init; }
}
