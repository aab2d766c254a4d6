/*
 * Holds the ending's artwork dependencies (stage, installed sprite sheets, typewriter text and
 * space backdrops) and lets each be rebound after construction. Rebinding text also rebinds the
 * post-credits text, and rebinding backdrops updates the stage and the cached space backdrops
 * together so they stay in step.
 */
namespace SuperMetroid.Core.Frontend.Ending;

using System.Collections.Immutable;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
internal sealed partial class EndingArtwork : IStateGraphNode
{
	private readonly EndingStage _stage;
	/// <summary>
	/// Guards the credits colour load so repeated ShowCreditsColours calls load the colours once;
	/// nothing here resets it.
	/// </summary>
	private bool creditsColoursShown;

	internal EndingPostCreditsText PostCreditsText { get; } = new();

	internal EndingArtwork(
		EndingStage stage,
		EndingTypewriterText endingText,
		InstalledSpriteSheets sheets)
	{
		_stage = Ensure.NotNull(stage);
		// Cached from the stage at construction; BindBackdrops refreshes it alongside the stage.
		SpaceBackdrops = stage.Backdrops.Space;
		EndingText = Ensure.NotNull(endingText);
        Sheets = Ensure.NotNull(sheets);
    }

	internal void BindSpriteSheets(InstalledSpriteSheets value)
	{
		Sheets = Ensure.NotNull(value);
	}

	internal SpriteSheet SpriteSheet(SpriteSheetId sheet) => Sheets.Get(sheet);

	internal InstalledSpriteSheets Sheets { get; private set; }

    public void BindEndingText(EndingTypewriterText value)
    {
	    EndingText = Ensure.NotNull(value);
	    // Keeps the post-credits text reading from the same typewriter text as EndingText.
	    PostCreditsText.BindText(value);
    }

	internal void ShowCreditsColours()
	{
		if (creditsColoursShown) return;
		_stage.LoadColours(EndingColourLoad.Credits);
		creditsColoursShown = true;
	}

	internal void BindBackdrops(EndingBackdrops value)
	{
		_stage.BindBackdrops(value);
		SpaceBackdrops = value.Space;
	}

	internal EndingSpaceBackdrops SpaceBackdrops { get; private set; }

	internal EndingTypewriterText EndingText { get; private set; }

}
