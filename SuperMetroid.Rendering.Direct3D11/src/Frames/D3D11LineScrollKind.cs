namespace SuperMetroid.Rendering.Direct3D11.Frames;

/// <summary>Per-line scroll kind for one shader-sourced background. D3D11 backend mirror of OpenGL.BackgroundSourceInput.ScrollKind. Do not reorder or renumber.</summary>
internal enum D3D11LineScrollKind : uint
{
    /// <summary>
    /// Values are 0 to 3 by position, so an inserted member shifts every later one.
    /// </summary>
    Bands,
    Wave,
    Stretch,
    Sampled
}
