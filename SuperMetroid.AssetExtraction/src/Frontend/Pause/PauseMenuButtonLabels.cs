using SuperMetroid.Core.Frontend.Pause;

namespace SuperMetroid.AssetExtraction.Frontend.Pause;

/// <summary>
/// Where each button word sits on the button rows page, as cells of that
/// page: a starting cell on either of the two rows and a width of four or
/// five cells.
/// </summary>
internal static partial class PauseMenuButtonLabels

{
    /// <summary>Every word, on either row of its button.</summary>
    public static IEnumerable<PauseButtonLabelSpan> ButtonLabelSpans
    {
        get
        {
            foreach (PauseButtonLabel label in PauseSheetFrameOrder.ButtonLabels)
            {
                for (int row = 0; row < PauseFrameDefinitions.ButtonRowCount; row++)
                    yield return ButtonLabelSpan(label, row);
            }
        }
    }

    /// <summary>Where a label sits on one of the button's two rows.</summary>
    public static PauseButtonLabelSpan ButtonLabelSpan(PauseButtonLabel label, int row)
    {
        int column = label switch
        {
            PauseButtonLabel.Map => 5,
            PauseButtonLabel.Exit => 12,
            PauseButtonLabel.Samus => 22,
            _ => throw new ArgumentOutOfRangeException(nameof(label)),
        };
        // The uint cast sends negative rows to the throw too.
        if ((uint)row >= PauseFrameDefinitions.ButtonRowCount)
            throw new ArgumentOutOfRangeException(nameof(row));

        // A page cell is row * 32 + column; Samus on the second row starts at (25 + 1) * 32 + 22
        // = 854 and covers 854 to 858.
        return new PauseButtonLabelSpan((PauseFrameDefinitions.ButtonRowsFirstRow + row) * 32 + column,
            label == PauseButtonLabel.Exit ? 4 : 5);
    }
}
