/*
 * Describes the Mother Brain glass as a singly linked chain of stages reached from First. Each
 * stage names a glass draw, carries a number that climbs by 2 from 2 to 18, and points at the next
 * stage. Burst stages also hold a MotherBrainGlassBurst built from two shard arrays. The shard
 * arrays are built once as static fields and shared, so one instance can sit in several bursts.
 * __StateRegister then exposes those fields and First to the state graph registry by name.
 */
using SuperMetroid.Core.Audio;
using System.Collections.Immutable;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The glass stages as cracked frames and timed hits.
/// </summary>
internal static partial class MotherBrainGlassStageDefinitions
{
    /// <summary>
    /// Frames each burst is held.
    /// </summary>
    internal const int BurstFrameDuration = 4;

    /// <summary>
    /// Frames the final shatter lasts.
    /// </summary>
    internal const int FinalShatterDuration = 48;

    /// <summary>
    /// Neither this draw nor ShatteredImage appears in the chain built for First; both are kept
    /// apart from it as named constants.
    /// </summary>
    internal const MotherBrainGlassDraw ClearedImage = MotherBrainGlassDraw.Cleared;

    internal const MotherBrainGlassDraw ShatteredImage = MotherBrainGlassDraw.RimGone;

    /// <summary>
    /// Built by DefinitionRun.Repeated with a count of 4 and held by reference. Arrays are mutable,
    /// so a write into this one shows in every burst holding it, and the same goes for the other
    /// group fields.
    /// </summary>
    private static readonly MotherBrainGlassShard[] RightGroup =
        DefinitionRun.Repeated(MotherBrainGlassShard.Right, 4);

    private static readonly MotherBrainGlassShard[] LeftGroup =
        DefinitionRun.Repeated(MotherBrainGlassShard.Left, 4);

    /// <summary>
    /// Used here as the second array of the FourTeenHoles burst, whose first array is built inline
    /// from a Right run of 2 followed by a Left run of 2.
    /// </summary>
    private static readonly MotherBrainGlassShard[] CentreGroup =
        DefinitionRun.Repeated(MotherBrainGlassShard.Centre, 4);

    // Left eye before central line, in hit order.
    private static readonly MotherBrainGlassShard[] LeftThenCentreGroup =
        DefinitionRun.Repeated(MotherBrainGlassShard.Left, 2)
            .Concat(DefinitionRun.Repeated(MotherBrainGlassShard.Centre, 2))
            .ToArray();

    /// <summary>
    /// One burst object is reused by both the RimBuckling and RimBursting stages, and the same
    /// LeftThenCentreGroup array is passed for both of its arrays.
    /// </summary>
    private static readonly MotherBrainGlassBurst RimBurst = new(
        LeftThenCentreGroup,
        LeftThenCentreGroup);

    /// <summary>
    /// Static initializers run in text order within this file, so every group field and RimBurst
    /// must stay declared above First; moved below it, they would still be null when the chain is
    /// built. The chain holds nine stages: two Cracks, an Into with the right-side burst, two more
    /// Cracks, three Into stages and a Last. Last (RimBursting, 18) ends the chain with no next
    /// stage.
    /// </summary>
    internal static MotherBrainGlassStage First { get; } = new MotherBrainGlassStage.Cracks(
        MotherBrainGlassDraw.CrackedCentreLine,
        2,
        new MotherBrainGlassStage.Cracks(
            MotherBrainGlassDraw.CrackedRightEye,
            4,
            new MotherBrainGlassStage.Bursts.Into(
                MotherBrainGlassDraw.FourHoles,
                6,
                new MotherBrainGlassBurst(
                    RightGroup,
                    RightGroup),
                new MotherBrainGlassStage.Cracks(
                    MotherBrainGlassDraw.CrackedLeftEye,
                    8,
                    new MotherBrainGlassStage.Cracks(
                        MotherBrainGlassDraw.Cracking,
                        10,
                        new MotherBrainGlassStage.Bursts.Into(
                            MotherBrainGlassDraw.SevenHoles,
                            12,
                            new MotherBrainGlassBurst(
                                LeftGroup,
                                LeftGroup),
                            new MotherBrainGlassStage.Bursts.Into(
                                MotherBrainGlassDraw.FourTeenHoles,
                                14,
                                new MotherBrainGlassBurst(
                                    DefinitionRun.Repeated(MotherBrainGlassShard.Right, 2)
                                        .Concat(DefinitionRun.Repeated(MotherBrainGlassShard.Left, 2))
                                        .ToArray(),
                                    CentreGroup),
                                new MotherBrainGlassStage.Bursts.Into(
                                    MotherBrainGlassDraw.RimBuckling,
                                    16,
                                    RimBurst,
                                    new MotherBrainGlassStage.Bursts.Last(
                                        MotherBrainGlassDraw.RimBursting,
                                        18,
                                        RimBurst)))))))));

    /// <summary>
    /// Calls StateGraphCatalogInitializations.Mark with this type as part of the static
    /// initializers, after First has been built.
    /// </summary>
    private static readonly bool __StateCatalogInitialized =
        StateGraphCatalogInitializations.Mark(typeof(MotherBrainGlassStageDefinitions));

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin reports false for this type, the method returns before naming or cataloguing
        // anything.
        if (!__registry.Begin(typeof(MotherBrainGlassStageDefinitions)))
            return;
        __registry.Name(typeof(MotherBrainGlassStageDefinitions),
            new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassStageDefinitions"));
        // Registers the shard enum and its array shape, which the catalogued group fields are made
        // of.
        __registry.Enum<MotherBrainGlassShard>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassShard"), false);
        __registry.Array<MotherBrainGlassShard>();
        __registry.Enum<MotherBrainGlassShard>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassShard"), false);
        __registry.Array<MotherBrainGlassShard>();
        // Each member is read through a lambda, so the catalog gets the field's current value when
        // it invokes the lambda rather than a value captured now. The two draw constants and the
        // two durations are not listed.
        __registry.Catalog(typeof(MotherBrainGlassStageDefinitions),
            new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassStageDefinitions"),
            new StateGraphCatalogMember("CentreGroup", () => CentreGroup),
            new StateGraphCatalogMember("First", () => First),
            new StateGraphCatalogMember("LeftGroup", () => LeftGroup),
            new StateGraphCatalogMember("LeftThenCentreGroup", () => LeftThenCentreGroup),
            new StateGraphCatalogMember("RightGroup", () => RightGroup),
            new StateGraphCatalogMember("RimBurst", () => RimBurst));
    }
}
