/*
 * Turns the game-over presentation data embedded in artwork into a standalone placement JSON, and
 * reads such JSON back into a checked GameOverPresentation. Extract copies only the anchor, the
 * cursor positions and the frame duration, and stamps the current version. Read checks that
 * version, rebuilds the placements and passes them to Presentation, which range-checks every
 * value. Malformed JSON, a wrong version and out-of-range values all surface as
 * InvalidDataException.
 */
using System;
using System.IO;
using System.Text.Json;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.GameOver.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork;

[StateGraph]
[StateGraph]
public static partial class GameOverLayoutFile
{
    public const int Version=1;

    [StateGraphMethod]
    internal static byte[] Extract(byte[] artwork)
    {
        GameOverPresentationDocument embedded=JsonAssetDocument.Read<GameOverPresentationDocument>(artwork,ArtworkJson.Options);
        GameOverPlacementDocument layout=new()
        {
            Version=Version,
            BabyAnchor=embedded.BabyAnchor,
            CursorX=embedded.CursorX,
            YesCursorY=embedded.YesCursorY,
            NoCursorY=embedded.NoCursorY,
            CursorFrameDuration=embedded.CursorFrameDuration
        };
        return JsonSerializer.SerializeToUtf8Bytes(layout,AssetExtractionJson.Info<GameOverPlacementDocument>(ArtworkJson.Options));
    }

    public static GameOverPresentation Read(Stream json)
    {
        GameOverPlacementDocument document;
        try
        {
            document=JsonAssetDocument.Read<GameOverPlacementDocument>(json,ArtworkJson.Options);
        }
        catch(JsonException ex)
        {
            // Only JsonException is wrapped, so a caller that catches InvalidDataException sees
            // bad JSON, version failures and range failures alike.
            throw new InvalidDataException("Invalid game-over layout JSON.",ex);
        }
        // Extract always writes Version, so its own output passes this check, while a file
        // carrying 2 is rejected here.
        if(document.Version!=Version) throw new InvalidDataException($"Game-over layout version must be {Version}.");
        GameOverPlacements placements=new(){
            BabyAnchor=document.BabyAnchor,
            CursorX=document.CursorX,
            YesCursorY=document.YesCursorY,
            NoCursorY=document.NoCursorY,
            CursorFrameDuration=document.CursorFrameDuration
        };
        return Presentation(placements);
    }

    internal static GameOverPresentation Presentation(GameOverPlacements placements)
    {
        ValidateCoordinate(placements.BabyAnchor.X,"Baby anchor X");
        ValidateCoordinate(placements.BabyAnchor.Y,"Baby anchor Y");
        ValidateCoordinate(placements.CursorX,"CursorX");
        ValidateCoordinate(placements.YesCursorY,"YesCursorY");
        ValidateCoordinate(placements.NoCursorY,"NoCursorY");
        // A duration of 0 or less is refused.
        if(placements.CursorFrameDuration<1) throw new InvalidDataException("Game-over cursor frame duration must be at least one update.");
        return new GameOverPresentation(placements);
    }

    /// <summary>
    /// The unchecked cast turns negatives into huge values, so -1 becomes 4294967295 and one
    /// comparison rejects values both below 0 and above 255.
    /// </summary>
    private static void ValidateCoordinate(int value,string name){ if(unchecked((uint)value)>255) throw new InvalidDataException(name+" must be 0..255."); }
}
