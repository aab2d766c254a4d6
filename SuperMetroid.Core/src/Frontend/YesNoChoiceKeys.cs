namespace SuperMetroid.Core.Frontend;

/// <summary>Yes/no choice words validated against installed keys.</summary>
internal static partial class YesNoChoiceKeys
{
    /// <summary>
    /// The words are checked against installed keys, so each choice needs an entry here.
    /// </summary>
    internal static InstalledKeys<YesNoChoice> Installed { get; } = new(new Dictionary<YesNoChoice, string>
    {
        [YesNoChoice.Yes] = "Yes",
        [YesNoChoice.No] = "No"
    });
}
