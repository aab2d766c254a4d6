namespace SuperMetroid.AssetExtraction.Frontend.Ending;

/// <summary>A transfer for one post-shot upload part.</summary>
/// <param name="Part">The supplied shot part.</param>
internal sealed partial record class EndingPostShotPartTransfer(
    EndingPostShotUploadDefinition Part)
    : EndingTransfer;
