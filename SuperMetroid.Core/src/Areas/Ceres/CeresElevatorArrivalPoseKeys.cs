/*
 * Ties each of the three elevator arrival poses to a string key, fixes the order of those poses,
 * and describes both to a state-graph registry. __StateRegister registers the pose enum and the
 * InstalledKeys and sequence types for it, then catalogs Installed and ListedOrder through
 * lambdas. The trailing static flag calls Mark once the class is initialized.
 */
namespace SuperMetroid.Core.Areas.Ceres;

/// <summary>
/// Durable keys (by the cases' names) naming the arrival poses, and the poses' listed order.
/// </summary>
internal static partial class CeresElevatorArrivalPoseKeys
{
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Registers nothing further when Begin returns false.
        if (!__registry.Begin(typeof(CeresElevatorArrivalPoseKeys)))
        {
            return;
        }
        __registry.Name(typeof(CeresElevatorArrivalPoseKeys), new StateGraphName(@"SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPoseKeys"));
        __registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPose>(new StateGraphName(@"SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPose"), false);
        InstalledKeys<global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPose>.__StateRegister(__registry);
        __registry.Sequence<global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPose>();
        __registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPose>(new StateGraphName(@"SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPose"), false);
        InstalledKeys<global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPose>.__StateRegister(__registry);
        __registry.Sequence<global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPose>();
        __registry.Catalog(typeof(CeresElevatorArrivalPoseKeys), new StateGraphName(@"SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPoseKeys"), new StateGraphCatalogMember(@"Installed", () => Installed), new StateGraphCatalogMember(@"ListedOrder", () => ListedOrder));
    }

    /// <summary>
    /// Each key comes from nameof, so it is fixed at compile time to the case's name. Renaming a
    /// case therefore changes its key; for example, a renamed PadLit would no longer map to
    /// "PadLit".
    /// </summary>
    internal static InstalledKeys<CeresElevatorArrivalPose> Installed { get; } = new(new Dictionary<CeresElevatorArrivalPose, string>
    {
        [CeresElevatorArrivalPose.PadUnlit] = nameof(CeresElevatorArrivalPose.PadUnlit),
        [CeresElevatorArrivalPose.PadLit] = nameof(CeresElevatorArrivalPose.PadLit),
        [CeresElevatorArrivalPose.Platform] = nameof(CeresElevatorArrivalPose.Platform),
    });

    /// <summary>
    /// Holds the same three poses that Installed maps, with PadUnlit first and Platform last. This
    /// matches the order in which the pad beats and then the platform beat appear in Segments.
    /// </summary>
    internal static IReadOnlyList<CeresElevatorArrivalPose> ListedOrder { get; } =
    [
        CeresElevatorArrivalPose.PadUnlit,
        CeresElevatorArrivalPose.PadLit,
        CeresElevatorArrivalPose.Platform,
    ];

    private static readonly bool __StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(CeresElevatorArrivalPoseKeys));
}
