/*
 * Resolves the colouring a title sprite or a typed title card uses. Fixed sprites are matched by a
 * switch, and typed cards are found by searching the title text sequence definitions for a card
 * equal to the typed one. Casting each match to a nullable colouring makes "no match" come out as
 * null, which the ?? turns into InvalidDataException. Two or more matches make SingleOrDefault
 * throw instead.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Frontend.Title;
using SuperMetroid.Core.Frontend.Title.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Title.Artwork;
 internal   static 

  partial class TitleSpriteColourings
{
    /// <summary>
    /// Expression-bodied, so TextSequences.All is read again on every access.
    /// </summary>
    private static IReadOnlyList<TitleTextSequenceDefinition> Cards =>
        TitleSequenceDefinitions.TextSequences.All;

    internal static TitleSpriteColouring Of(TitleSprite sprite) =>
        sprite switch
        {
         
            TitleSprite.SuperMetroidLogo 
                                         => TitleSpriteColouring.Logo,
                                         
             TitleSprite.NintendoCopyright      => TitleSpriteColouring.Copyright,
            _                             => throw new InvalidDataException(
                $"The title never draws {sprite}.")
        };

    // a typed wordmark colours through 
    // its typed card's sheet set.
    internal static TitleSpriteColouring Of(TitleCardTyping typed) =>
        Cards.Where(card => card.Card.Card == typed.Card)
             .Select(card => (TitleSpriteColouring?)card.Colouring)
             .SingleOrDefault()
           ?? throw new InvalidDataException($"No title card types {typed}.");
}
