/*
 * Keeps an encounter's selected looks in order, each paired with its artwork copies, so callers
 * can fetch one look's copies or every copy up to and including that look.
 */
namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// A selected look and the artwork copies assigned to it.
/// </summary>
internal sealed partial record EncounterLookStep(
    ComposedLook Look,
    IReadOnlyList<EncounterArtworkUpload> Copies);

/// <summary>
/// An encounter's look steps in order.
/// </summary>
internal sealed partial record EncounterLookSteps(
    ComposedEncounter Encounter,
    IReadOnlyList<EncounterLookStep> InOrder)
{
    internal IEnumerable<ComposedLook> Looks => InOrder.Select(step => step.Look);

    internal IReadOnlyList<EncounterArtworkUpload> CopiesOf(ComposedLook look)
    {
        foreach (EncounterLookStep step in InOrder)
            if (step.Look == look) return step.Copies;
        throw new InvalidDataException($"{Encounter} has no look {look}.");
    }

    internal IEnumerable<EncounterArtworkUpload> CopiesThrough(ComposedLook look)
    {
        // Called only so an unknown look throws; because this method is an iterator, that happens
        // on first enumeration, not at the call.
        CopiesOf(look);
        foreach (EncounterLookStep step in InOrder)
        {
            foreach (EncounterArtworkUpload copy in step.Copies) yield return copy;
            // For steps A, B, C, asking through B yields A's copies, then B's.
            if (step.Look == look) yield break;
        }
    }
}
