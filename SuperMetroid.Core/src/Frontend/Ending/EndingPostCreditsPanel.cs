namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// The panel shown after the credits: none yet, the results, then the copyright.
/// </summary>
public enum EndingPostCreditsPanel
{
    None,
    Result,
    Copyright,
}
