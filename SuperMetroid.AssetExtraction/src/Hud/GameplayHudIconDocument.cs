using System.Diagnostics.CodeAnalysis;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>
/// File-carried gameplay HUD icon model: a run's anchor cell and its
/// <see cref="GameplayHudCell"/> cells.
/// </summary>
public sealed partial record GameplayHudIconDocument {
    /// <summary><see cref="GameplayHudIcon.Anchor"/>.</summary>
    public required Position16<CharacterCells> Anchor { get; init; }

    /// <summary><see cref="GameplayHudIcon.Cells"/>.</summary>
    public required GameplayHudCell[] Cells { get; init; }
}
