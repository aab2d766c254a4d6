using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Enemies;

[StateGraph]
readonly partial record struct ComposedLook(ComposedEncounter Encounter, string Name)
{
    /// <summary>
    /// Value equality matches on Name text, so a look from Of named "Loaded" also counts as loaded.
    /// </summary>
    internal bool IsLoaded => this == Loaded(Encounter);

    internal static ComposedLook Loaded(ComposedEncounter encounter) =>
        new(encounter, nameof(Loaded));
    internal static ComposedLook Of(ComposedEncounter encounter, EncounterLook look) =>
        new(encounter, look.Name);

    /// <summary>The encounter's first authored look, the one it is drawn in once it has begun.</summary>
    internal static ComposedLook Main(ComposedEncounter encounter) => EncounterLookUploads.Looks(encounter)[1];

    /// <summary>The Mother Brain looks that show her head.</summary>
    internal static IReadOnlyList<ComposedLook> MotherBrainHead() => [EncounterLookUploads.MotherBrainLegsLook];

    /// <summary>The Mother Brain looks that show her brain, from her rising to her last attack.</summary>
    internal static IReadOnlyList<ComposedLook> MotherBrainBrain() =>
    [
        EncounterLookUploads.MotherBrainLegsLook, EncounterLookUploads.MotherBrainAttackLook,
        EncounterLookUploads.MotherBrainBabyLook, EncounterLookUploads.MotherBrainAttackAgainLook,
    ];

    /// <summary>The Mother Brain look that shows her shell once she is dead.</summary>
    internal static IReadOnlyList<ComposedLook> MotherBrainShell() => [EncounterLookUploads.MotherBrainCorpseLook];

    /// <summary>The Mother Brain looks in which her hand beam fires.</summary>
    internal static IReadOnlyList<ComposedLook> MotherBrainHandBeam() =>
        [EncounterLookUploads.MotherBrainAttackLook, EncounterLookUploads.MotherBrainAttackAgainLook];

    /// <summary>The Mother Brain looks of the escape that follows her death.</summary>
    internal static IReadOnlyList<ComposedLook> MotherBrainEnding() =>
    [
        EncounterLookUploads.MotherBrainEscapeTimerLook, EncounterLookUploads.MotherBrainEscapeTextLook,
        EncounterLookUploads.MotherBrainExplodedDoorLook,
    ];

    public override string ToString() => $"{Encounter} {Name}";
}
