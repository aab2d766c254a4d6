namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// The special colouring stage: Showing, Ending.
/// </summary>
public enum SpecialColouringStage
{
    Showing,
    Ending,
}
