namespace SuperMetroid.Core.Frontend;

/// <summary>
/// A yes-or-no answer, as the game-over menu offers it; YesNoChoiceKeys gives each its key.
/// </summary>
public enum YesNoChoice
{
    Yes,
    No,
}
