/*
 * Tracks which post-credits panel is up and the two typewriters, and merges them into one sequence
 * of shown text. Panels advance in a fixed cycle through a lookup table, typewriters are created
 * on demand and receive text only after they exist, and Shown reads the current state each time it
 * is enumerated.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Frontend.Ending.Artwork;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// Owns the post-credits panel and its drop counter, and hosts the item-percentage and
/// final-message typewriters.
/// </summary>
internal sealed partial class EndingPostCreditsText
{
    internal EndingPostCreditsPanel Panel { get; private set; }

    private EndingTypewriter ItemPercentage { get; set; }

    private EndingTypewriter FinalMessage { get; set; }

    internal int Drop { get; set; }

    /// <summary>
    /// Resets the panel and drops both typewriters but leaves Drop as it is.
    /// </summary>
    internal void Clear()
    {
        Panel = EndingPostCreditsPanel.None;
        ItemPercentage = null;
        FinalMessage = null;
    }

    internal void ShowNextPanel() => Panel = NextPanels[Panel];

    /// <summary>Cycles from "nothing" through the result and copyright panels back to nothing.</summary>
    private static IdentityTable<EndingPostCreditsPanel, EndingPostCreditsPanel> NextPanels =>
        field ??= new(new Dictionary<EndingPostCreditsPanel, EndingPostCreditsPanel>
        {
            [EndingPostCreditsPanel.None] = EndingPostCreditsPanel.Result,
            [EndingPostCreditsPanel.Result] = EndingPostCreditsPanel.Copyright,
            [EndingPostCreditsPanel.Copyright] = EndingPostCreditsPanel.None,
        });

    /// <summary>
    /// Each Start replaces any earlier typewriter of that kind and returns the new one.
    /// </summary>
    internal EndingTypewriter StartItemPercentage(EndingTypewriterSetup setup) =>
        ItemPercentage = new EndingTypewriter(setup, EndingTextSequence.ItemPercentage);

    internal EndingTypewriter StartFinalMessage(EndingTypewriterSetup setup) =>
        FinalMessage = new EndingTypewriter(setup, EndingTextSequence.FinalMessage);

    internal void BindText(EndingTypewriterText value)
    {
        // Only typewriters already started receive the text; a typewriter started later does not
        // get this value until BindText is called again.
        ItemPercentage?.BindText(value);
        FinalMessage?.BindText(value);
    }

    /// <summary>The text each panel shows; "none" shows nothing.</summary>
    private static IdentityTable<EndingPostCreditsPanel, IReadOnlyList<EndingShownText>> PanelTexts =>
        field ??= new(new Dictionary<EndingPostCreditsPanel, IReadOnlyList<EndingShownText>>
        {
            [EndingPostCreditsPanel.Result] = new[] { new EndingShownText("ResultPanel", EndingResultTextLayout.ResultPanelCorner) },
            [EndingPostCreditsPanel.Copyright] = new[] { new EndingShownText("CopyrightPanel", EndingResultTextLayout.CopyrightPanelCorner) },
            [EndingPostCreditsPanel.None] = System.Array.Empty<EndingShownText>(),
        });

    internal IEnumerable<EndingShownText> Shown()
    {
        foreach (EndingShownText text in PanelTexts[Panel])
            yield return text;
        // Panel text comes first, then the item percentage, then the final message; a typewriter
        // not yet started adds nothing.
        foreach (EndingTypewriter typewriter in new[] { ItemPercentage, FinalMessage })
            foreach (EndingShownText text in typewriter?.Shown() ?? System.Array.Empty<EndingShownText>())
                yield return text;
    }
}
