namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// How Samus is shown at the end, by the hours the game took: suitless under three, helmetless
/// under ten, armored otherwise.
/// </summary>
public enum EndingReward
{
    Suitless,
    Helmetless,
    Armored,
}
