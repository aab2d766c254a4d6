using System;

namespace SuperMetroid.Rendering.Direct3D11.Frames;

// Sequence orders submissions; Generation tells apart runs in which a
// sequence number repeats.
public readonly record struct RenderFrameIdentity
{
	/// <summary>
	/// Both must be positive, so a default (0, 0) can never equal a constructed identity.
	/// </summary>
	public RenderFrameIdentity(long sequence, long generation)
	{
		ArgumentOutOfRangeException.ThrowIfNegativeOrZero(sequence);
		ArgumentOutOfRangeException.ThrowIfNegativeOrZero(generation);

		Sequence = sequence;
		Generation = generation;
	}

	public long Sequence { get; }
	public long Generation { get; }
}
