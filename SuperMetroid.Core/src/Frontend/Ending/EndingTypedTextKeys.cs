/*
 * Maps each ending typed-text entry to a fixed string key through InstalledKeys.
 */
namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>Stable key names for the ending typed-text lines.</summary>
internal static partial class EndingTypedTextKeys
{
    /// <summary>
    /// Each key string is the same as its enum member's name: OperationWas, CompletedSuccessfully
    /// and ClearTime.
    /// </summary>
    internal static InstalledKeys<EndingTypedText> Installed { get; } = new InstalledKeys<EndingTypedText>(
        new Dictionary<EndingTypedText, string>
        {
            [EndingTypedText.OperationWas] = "OperationWas",
            [EndingTypedText.CompletedSuccessfully] = "CompletedSuccessfully",
            [EndingTypedText.ClearTime] = "ClearTime",
        });
}
