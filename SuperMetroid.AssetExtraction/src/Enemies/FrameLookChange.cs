using System.Collections.Generic;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// An encounter with its possible looks; empty Looks yields no combinations.
/// </summary>
internal sealed partial record FrameLookChange(EncounterArtwork Encounter, IReadOnlyList<string> Looks);
