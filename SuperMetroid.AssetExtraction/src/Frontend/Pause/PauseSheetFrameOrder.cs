/*
 * Holds fixed orderings of pause-sheet variant states, one read-only list per kind of state, so
 * frame positions stay the same whatever is extracted first. Five lists are enum values passed
 * through Ensure.EveryMemberOnce, while the wireframe list is built directly.
 */
using System.Collections.Generic;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Pause;
using SuperMetroid.Core.Frontend.Pause.Artwork;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Frontend.Pause;

/// <summary>Fixed frame orderings so variant states do not vary across game, region, or extraction order.</summary>
static partial class PauseSheetFrameOrder
{
    /// <summary>
    /// A state's index in this list gives its frame position, so Blank is frame 0 and Disabled is
    /// frame 2.
    /// </summary>
    internal static readonly IReadOnlyList<PauseEquipmentLabelState> LabelStates = Ensure.EveryMemberOnce<PauseEquipmentLabelState>(
    [
        PauseEquipmentLabelState.Blank,
        PauseEquipmentLabelState.Enabled,
        PauseEquipmentLabelState.Disabled,
    ]);

    /// <summary>
    /// Covers the four suit and boots pairs with suit as the outer key, so index 0 is Base/Base and
    /// index 3 is Varia/HiJump.
    /// </summary>
    internal static readonly IReadOnlyList<PauseWireframe> Wireframes =
    [
        new(PauseWireframeSuit.Base, PauseWireframeBoots.Base),
        new(PauseWireframeSuit.Base, PauseWireframeBoots.HiJump),
        new(PauseWireframeSuit.Varia, PauseWireframeBoots.Base),
        new(PauseWireframeSuit.Varia, PauseWireframeBoots.HiJump),
    ];

    internal static readonly IReadOnlyList<ReserveTankMode> ReserveModes = Ensure.EveryMemberOnce<ReserveTankMode>(
    [
        ReserveTankMode.None,
        ReserveTankMode.Auto,
        ReserveTankMode.Manual,
    ]);

    internal static readonly IReadOnlyList<ShownReserveArrow> ReserveArrows = Ensure.EveryMemberOnce<ShownReserveArrow>(
    [
        ShownReserveArrow.NoReserves,
        ShownReserveArrow.Lit,
        ShownReserveArrow.Dim,
    ]);

    internal static readonly IReadOnlyList<PauseButtonLabel> ButtonLabels = Ensure.EveryMemberOnce<PauseButtonLabel>(
    [
        PauseButtonLabel.Map,
        PauseButtonLabel.Exit,
        PauseButtonLabel.Samus,
    ]);

    /// <summary>
    /// Only two shades are listed, so Lit is frame 0 and Dim is frame 1.
    /// </summary>
    internal static readonly IReadOnlyList<PauseButtonLabelShade> ButtonLabelShades = Ensure.EveryMemberOnce<PauseButtonLabelShade>(
    [
        PauseButtonLabelShade.Lit,
        PauseButtonLabelShade.Dim,
    ]);
}
