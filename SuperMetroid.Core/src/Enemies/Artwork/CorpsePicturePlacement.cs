namespace SuperMetroid.Core.Enemies.Artwork
{
    /// <summary>
    /// Carries only a vertical position; no horizontal placement is held.
    /// </summary>
    public sealed partial record CorpsePicturePlacement(int Top);
}
