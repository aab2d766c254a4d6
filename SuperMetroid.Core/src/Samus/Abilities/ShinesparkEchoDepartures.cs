namespace SuperMetroid.Core.Samus.Abilities;

using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus.Poses;

/// <summary>
/// Pose-to-departure lookup over the pinned departure-angle catalog table, falling back to the supplied
/// drained typed departures table for unpinned poses.
/// </summary>
public static partial class ShinesparkEchoDepartures
{
    /// <summary>
    /// The pinned table wins, and the drained table is read only for poses missing from it. The
    /// null check runs only on that path, so a null drained table passes unnoticed for the six
    /// shinespark poses.
    /// </summary>
    internal static ShinesparkDepartureAngles DepartureAngles(
        SamusPoseId pose,
        DrainedCrashEchoDepartures<SamusPoseId, ShinesparkDepartureAngles> drained) =>
        ShinesparkEchoDefinitions.DepartureAngleTable.TryGetValue(pose, out ShinesparkDepartureAngles departure)
            ? departure
            : Ensure.NotNull(drained).Departures(pose);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(ShinesparkEchoDepartures))) return;
        __registry.Name(typeof(ShinesparkEchoDepartures), new StateGraphName("SuperMetroid.Core.Samus.Abilities.ShinesparkEchoDepartures"));
    }
}
