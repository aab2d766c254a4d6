using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>The HUD's auto-reserve indicator: where its six cells sit and the cells it shows.</summary>
public sealed partial record GameplayHudAutoReserveDocument : IStateGraphNode
{
	/// <summary>The anchor of each of the indicator's six cells.</summary>
	public required Position16<CharacterCells>[] Anchors { get; init; }

	/// <summary>The six cells shown while the reserve tanks hold energy.</summary>
	public required GameplayHudCell[] ContainsEnergy { get; init; }

	/// <summary>The six cells shown while the reserve tanks are empty.</summary>
	public required GameplayHudCell[] Empty { get; init; }
}
