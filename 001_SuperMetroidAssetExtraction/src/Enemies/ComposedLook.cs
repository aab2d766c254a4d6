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

    public override string ToString() => $"{Encounter} {Name}";
}
