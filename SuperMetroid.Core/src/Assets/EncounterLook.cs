using System;
using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.Core.Assets;
#nullable enable
public readonly partial record struct EncounterLook(EncounterArtwork Encounter, string Name) : IStateGraphNode
{
    public const string LoadedName = "Loaded";

    public EncounterArtwork Encounter
    {
        get;
        init;
    } = Encounter;

    /// <summary>
    /// Names may not hold '|' or '=' because PictureName joins looks with them, so such a name
    /// would read back as different looks.
    /// </summary>
    public string Name { get; } = !string.IsNullOrEmpty(Name) && !Name.Contains('|', StringComparison.Ordinal)
        && !Name.Contains('=', StringComparison.Ordinal)
            ? Name
            : throw new ArgumentException(
                $"An encounter look's name \"{Name}\" is empty or holds a picture name's separator.",
                nameof(Name));

    public static EncounterLook Loaded(EncounterArtwork encounter) => new(encounter, LoadedName);

    /// <summary>
    /// The full logical name the fade feeds for this frame: the frame, then every look's encounter key and
    /// name ("fx:Loaded|Phantoon=Eyes-Open"). A bare frame is no look's at all, and stays encounter-less.
    /// </summary>
    public static string PictureName(string frame, IEnumerable<EncounterLook> shown)
    {
        ArgumentException.ThrowIfNullOrEmpty(frame);

        // With no looks shown, the result is the bare frame.
        return frame + string.Concat(Ensure.NotNull(shown, nameof(shown))
            .Select(look => "|" + EncounterArtworkKeys.Installed.Of(look.Encounter) + "=" + look.Name));
    }

    public override string ToString() => $"{Encounter} {Name}";
}
