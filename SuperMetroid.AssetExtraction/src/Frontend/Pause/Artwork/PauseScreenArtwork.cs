/*
 * Groups the five pause-screen presentation parts (backdrops, wireframes, equipment base,
 * equipment labels and reserve UI) into one object. The constructor passes each argument through
 * Ensure.NotNull and stores what it returns.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

public sealed partial class PauseScreenArtwork
{
    public PauseScreenArtwork(
        PauseBackdropPresentation backdrops,
        PauseWireframePresentation wireframes,
        PauseEquipmentBasePresentation equipmentBase,
        PauseEquipmentLabelPresentation equipmentLabels,
        PauseReserveUiPresentation reserveUi)
    {
        // The properties are get-only, so these references are fixed once construction finishes.
        Backdrops = Ensure.NotNull(backdrops);
        Wireframes = Ensure.NotNull(wireframes);
        EquipmentBase = Ensure.NotNull(equipmentBase);
        EquipmentLabels = Ensure.NotNull(equipmentLabels);
        ReserveUi = Ensure.NotNull(reserveUi);
    }

    public PauseBackdropPresentation Backdrops { get; }
    public PauseWireframePresentation Wireframes { get; }
    public PauseEquipmentBasePresentation EquipmentBase { get; }
    public PauseEquipmentLabelPresentation EquipmentLabels { get; }
    public PauseReserveUiPresentation ReserveUi { get; }
}
