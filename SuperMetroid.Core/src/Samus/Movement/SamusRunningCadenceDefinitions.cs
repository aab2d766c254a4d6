using SuperMetroid.Core.Compatibility;
using D = SuperMetroid.Core.Samus.Movement.SamusRunningCadenceDefinitions;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The running clocking's tables as pure data. The result calculator
/// divides the boost counter by the cycle into the screen-shake loop
/// index, and the clocking indexes its cadence's delay bytes by the
/// frame counter cached last frame, advanced once per drained frame.
/// </summary>
internal static partial class SamusRunningCadenceDefinitions
{
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SamusRunningCadenceDefinitions))) return;
        __registry.Name(typeof(SamusRunningCadenceDefinitions), new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusRunningCadenceDefinitions", Array.Empty<Type>()));
        // The cadence enum and its map to timings are registered before the catalogue member whose
        // value has that map type.
        __registry.Enum<SamusRunningCadence>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusRunningCadence", Array.Empty<Type>()), false);
        __registry.Map<SamusRunningCadence, SamusRunningCadenceTiming>();
        __registry.Enum<SamusRunningCadence>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusRunningCadence", Array.Empty<Type>()), false);
        __registry.Map<SamusRunningCadence, SamusRunningCadenceTiming>();
        // Timings is read through a lambda, so each snapshot reads the property at that moment
        // rather than a copy captured at registration.
        __registry.Catalog(typeof(SamusRunningCadenceDefinitions), new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusRunningCadenceDefinitions", Array.Empty<Type>()), new StateGraphCatalogMember[]{
            new StateGraphCatalogMember(nameof(Timings), () => Timings)
        });
    }
}
