namespace SuperMetroid.Core.Frontend.Ending.Artwork;

/// <summary>One placed credit-roll line: which line, where its top row sits in the roll, and its
/// height in rows.</summary>
public readonly partial record struct CreditsRollLine(CreditsLineDefinition Role, int Top, int Height)
{
    /// <summary>The SMILE picture this line draws.</summary>
    public string Picture => EndingPictureNames.CreditsLine(Role.Role);
}
