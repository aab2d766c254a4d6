using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>One authored title strip.</summary>
/// <completeness>All supported panel layout configuration.</completeness>
[StateGraph]
public sealed partial record GameplayMessagePanel
{
    public required string Title { get; init; }
    public required int Palette { get; init; }
    public required int Column { get; init; }
    public required BackgroundTile[] Template { get; init; }
}

/// <summary>
/// Separately primitivized mutable game-layer title panels.
/// </summary>
/// <completeness>All supported message panel configuration.</completeness>
[StateGraph]
public sealed partial record GameplayMessagePanelDocument
{
    public required int Version { get; init; }
    /// <summary>
    /// One border is held for the whole document and shared by every panel.
    /// </summary>
    public required BackgroundTile[] Border { get; init; }
    /// <summary>
    /// Dictionary keys are unique, so each key maps to exactly one panel.
    /// </summary>
    public required Dictionary<string, GameplayMessagePanel> Panels { get; init; }
}
