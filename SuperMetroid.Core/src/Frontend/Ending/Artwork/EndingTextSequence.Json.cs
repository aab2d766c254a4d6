namespace SuperMetroid.Core.Frontend.Ending.Artwork;

/// <summary>Identifies one colored typewriter screen in the ending sequence.</summary>
public enum EndingTextSequence
{
    AboutSuperMetroidPart1,
    AboutSuperMetroidPart2,
    Thanks,
    AndYouOnly,
    /// <summary>
    /// These three screens have no text section of their own and type the Thanks lines.
    /// </summary>
    HoldingUsePage31ProgressionMessage,
    HoldingUsePage32ProgressionMessage,
    NewItemPercentage,
    RomancingSaSaREnd,
}
