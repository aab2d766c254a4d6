namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// How much of Zebes's explosion the ending shows: none yet, the burst, or the finale.
/// </summary>
public enum EndingExplosionDisplay
{
    None,
    Burst,
    Finale,
}
