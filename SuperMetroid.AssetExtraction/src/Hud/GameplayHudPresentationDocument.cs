/*
 * Describes the gameplay HUD's presentation as one serializable record: the top row and template
 * cells with a blank cell, the palettes for selected and deselected items, where the minimap sits,
 * and nested documents for energy tanks, digits, auto reserve and named icons. A version number
 * travels with the data so that a reader can reject other layouts.
 */
using System;
using System.Buffers;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Hud.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>
/// Because every member is required, System.Text.Json rejects a document that omits any of them.
/// Icons are keyed by name as strings, not by enum value.
/// </summary>
public sealed partial record GameplayHudPresentationDocument : IStateGraphNode
{
    public required int Version { get; init; }
    public required GameplayHudCell[] TopRow { get; init; }
    public required GameplayHudCell[] Template { get; init; }
    public required GameplayHudCell Blank { get; init; }
    public required int SelectedPalette { get; init; }
    public required int DeselectedPalette { get; init; }
    public required Position16<CharacterCells> MinimapAnchor { get; init; }
    public required GameplayHudEnergyTankDocument EnergyTanks { get; init; }
    public required GameplayHudDigitDocument Digits { get; init; }
    public required GameplayHudAutoReserveDocument AutoReserve { get; init; }
    /// <summary>
    /// Keys are icon names; a Dictionary built with the default comparer matches them
    /// case-sensitively.
    /// </summary>
    public required Dictionary<string, GameplayHudIconDocument> Icons { get; init; }
}
