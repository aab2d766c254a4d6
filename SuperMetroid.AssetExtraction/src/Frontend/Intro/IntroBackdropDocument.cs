/*
 * Holds the JSON shape of the backdrop file: a format version plus two backdrop colours stored as
 * text.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Intro;

using System.Text.Json.Serialization;

using SuperMetroid.Core;

public sealed partial record IntroBackdropDocument
{
    public required int Version
    {
        get;
        init;
    }

    public required string Opening
    {
        get;
        init;
    }

    public required string CeresFlight
    {
        get;
        init;
    }
}
