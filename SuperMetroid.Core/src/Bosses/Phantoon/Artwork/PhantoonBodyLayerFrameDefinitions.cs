/*
 * Lists the eighteen EnemyFrameId values that make up Phantoon's body layer: body, eye, tentacle
 * and mouth frames. The set is catalogued under the name "Frames" for the state graph, together
 * with the enum and set types it needs.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Bosses.Phantoon.Artwork;

/// <summary>
/// Exclusive catalogue for the Phantoon body-layer frames.
/// </summary>
internal static partial class PhantoonBodyLayerFrameDefinitions
{
    /// <summary>
    /// When Begin reports false, the method returns before any naming or catalogue work.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(PhantoonBodyLayerFrameDefinitions)))
        {
            return;
        }

        // Registers EnemyFrameId and its set type, which are the types of the Frames member
        // catalogued below.
        __registry.Name(typeof(PhantoonBodyLayerFrameDefinitions), new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.Artwork.PhantoonBodyLayerFrameDefinitions", []));
        __registry.Enum<EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId", []), false);
        __registry.Set<EnemyFrameId>();
        __registry.Enum<EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId", []), false);
        __registry.Set<EnemyFrameId>();
        // Frames is read through a lambda, so its value is taken only when the catalogue asks for
        // it.
        __registry.Catalog(
            typeof(PhantoonBodyLayerFrameDefinitions),
            new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.Artwork.PhantoonBodyLayerFrameDefinitions", []),
            [new StateGraphCatalogMember("Frames", () => Frames)]);
    }

    /// <summary>All eighteen Phantoon body-layer frame identifiers.</summary>
    internal static IReadOnlySet<EnemyFrameId> Frames { get; } = new HashSet<EnemyFrameId>
    {
        EnemyFrameId.PhantoonBody,
        EnemyFrameId.PhantoonEyeClosed,
        EnemyFrameId.PhantoonEyeHalfOpen,
        EnemyFrameId.PhantoonEyeballCentered,
        EnemyFrameId.PhantoonEyeLookingUp,
        EnemyFrameId.PhantoonEyeLookingDown,
        EnemyFrameId.PhantoonEyeLookingLeft,
        EnemyFrameId.PhantoonEyeLookingRight,
        EnemyFrameId.PhantoonEyeLookingDownLeft,
        EnemyFrameId.PhantoonEyeLookingDownRight,
        EnemyFrameId.PhantoonEyeLookingUpLeft,
        EnemyFrameId.PhantoonEyeLookingUpRight,
        EnemyFrameId.PhantoonTentaclesNarrow,
        EnemyFrameId.PhantoonTentaclesSpreading,
        EnemyFrameId.PhantoonTentaclesSpread,
        EnemyFrameId.PhantoonMouthOpen,
        EnemyFrameId.PhantoonMouthHalfOpen,
        EnemyFrameId.PhantoonMouthNarrow,
    };

    /// <summary>
    /// Its initializer comes after Frames in the text, so Mark runs only once the set is built.
    /// Frames is a HashSet, so any repeated identifier would be dropped silently.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(PhantoonBodyLayerFrameDefinitions));
}
