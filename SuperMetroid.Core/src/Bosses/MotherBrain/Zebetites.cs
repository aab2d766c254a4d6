/*
 * Picks the zebetite generation still standing from the count of destroyed ones. It then builds a
 * room placement for one half of that generation, with a vertical position that depends on the
 * barrier form.
 */
using System.IO;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class Zebetites
{
    internal static ZebetiteGenerationDefinition? StandingGeneration(int destroyed)
    {
        // The destroyed count indexes the generations directly. With three generations, counts 0
        // to 2 each return one, and 3 or more return null.
        return destroyed < ZebetiteDefinitions.Generations.Count
            ? ZebetiteDefinitions.Generations[destroyed]
            : null;
    }

    internal static RoomEnemyPlacement SpawnPopulation(
        ZebetiteHalf half,
        ZebetiteGenerationDefinition generation)
    {
        // X comes straight from the generation, and only Y depends on the half.
        var position = new Position16<RoomPixels>(generation.X, YPosition(generation, half));
        return new RoomEnemyPlacement(
            EnemyDefinitionId.Zebetite,
            EnemyPlacing.At(position),
            EnemyContact.None,
            EnemyProcessing.Animates,
            EnemyPresence.None,
            false,
            new ZebetiteSpawnSettings(half));
    }

    /// <summary>
    /// With CentreY 100, the linked half of a split pair sits at 140 and the other half at 60,
    /// while a single barrier stays at 100.
    /// </summary>
    internal static int YPosition(ZebetiteGenerationDefinition generation, ZebetiteHalf half) => generation.Form switch
    {
        ZebetiteBarrierForm.Single => generation.CentreY,
        // The linked half sits below the centre, the other half above it.
        ZebetiteBarrierForm.SplitPair => half == ZebetiteHalf.Linked
            ? generation.CentreY + 40
            : generation.CentreY - 40,
        _ => throw new InvalidDataException($"Undefined {nameof(ZebetiteBarrierForm)} {generation.Form}.")
    };
}

internal sealed partial record ZebetiteSpawnSettings(ZebetiteHalf Half) : EnemySpawnSettings;
