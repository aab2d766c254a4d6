namespace SuperMetroid.AssetExtraction.Frontend.Ending;

/// A transfer of ending sheet graphics of one kind.
internal sealed partial record EndingSheetTransfer(EndingTransferKind Kind) : EndingTransfer;
