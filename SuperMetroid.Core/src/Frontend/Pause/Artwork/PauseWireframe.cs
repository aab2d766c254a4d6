using System.Collections.Generic;

namespace SuperMetroid.Core.Frontend.Pause.Artwork;

/// <summary>Complete wireframe-selection state for art v1: one suit plus one boot action.</summary>
/// <remarks>
/// <para>
/// The parity table lists four reachable pose classes: Power and Varia, each in regular and Hi-Jump boot
/// poses.
/// </para>
/// <para>
/// The suit and the boot action are independent inputs with their own key tables.
/// </para>
/// </remarks>
/// <example>
/// <code>
/// PauseWireframe wireframe = new(PauseWireframeSuit.VariaSuit, PauseWireframeBoots.HiJumpBoots);
/// </code>
/// </example>
[StateGraph]
public readonly partial record struct PauseWireframe(PauseWireframeSuit Suit, PauseWireframeBoots Boots) : IStateGraphNode {
    /// <summary>Every reachable wireframe, grouped by suit.</summary>
    public static IReadOnlyList<PauseWireframe> All { get; } = [
        new(PauseWireframeSuit.PowerSuit, PauseWireframeBoots.RegularBoots),
        new(PauseWireframeSuit.PowerSuit, PauseWireframeBoots.HiJumpBoots),
        new(PauseWireframeSuit.VariaSuit, PauseWireframeBoots.RegularBoots),
        new(PauseWireframeSuit.VariaSuit, PauseWireframeBoots.HiJumpBoots),
    ];
}
