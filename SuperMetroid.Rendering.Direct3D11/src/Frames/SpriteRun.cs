namespace SuperMetroid.Rendering.Direct3D11.Frames;

/// <summary>One contiguous run of a frame's sprite plan routed to a single slot.</summary>
internal readonly record struct SpriteRun(int First, int Count);
