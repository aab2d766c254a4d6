namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>Timed actions within one ending text typing sequence.</summary>
public enum EndingTypewriterCue
{
    Complete,
    /// <summary>
    /// Fired only on sequences listed in HoldingPercentage.
    /// </summary>
    ShowPercentage,
}
