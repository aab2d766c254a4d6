namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain;

/// <summary>Serialized form of the Mother Brain beam colour file.</summary>
public sealed partial record MotherBrainBeamColourDocument
{
	/// <summary>File format version.</summary>
	public required int Version { get; init; }

	/// <summary>Initial beam colour text.</summary>
	public required string First { get; init; }

	/// <summary>Beam cycle colour texts.</summary>
	public required string[] Cycle { get; init; }
}
