namespace SuperMetroid.Rendering.Direct3D11.Frames;

// Counts submissions replaced before the renderer consumed them.
public readonly record struct RenderMailboxMetrics(
	long Replaced
);
