using System.Collections.Generic;

namespace SuperMetroid.Core.Frontend.Pause.Artwork;

/// <summary>Stable key inventories owned by the pause-wireframe artwork domain.</summary>
[StateGraph]
internal static partial class PauseWireframeKeys {
    /// <summary>Stable key for a complete wireframe as suit-key, dot, boot-key.</summary>
    internal static string Of(PauseWireframe wireframe) =>
        Suits.Of(wireframe.Suit) + "." + Boots.Of(wireframe.Boots);

    /// <summary>Stable keys for the wireframe suits.</summary>
    internal static InstalledKeys<PauseWireframeSuit> Suits { get; } = new(new Dictionary<PauseWireframeSuit, string> {
        [PauseWireframeSuit.PowerSuit] = "PowerSuit",
        [PauseWireframeSuit.VariaSuit] = "VariaSuit",
    });

    /// <summary>Stable keys for the wireframe boots.</summary>
    internal static InstalledKeys<PauseWireframeBoots> Boots { get; } = new(new Dictionary<PauseWireframeBoots, string> {
        [PauseWireframeBoots.RegularBoots] = "RegularBoots",
        [PauseWireframeBoots.HiJumpBoots] = "HiJumpBoots",
    });
}
