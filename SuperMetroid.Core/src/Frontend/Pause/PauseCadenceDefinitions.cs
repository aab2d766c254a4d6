using SuperMetroid.Core.Progression;
namespace SuperMetroid.Core.Frontend.Pause
{
  /// <summary>
  /// Frame timings of the pause screen.
  /// </summary>
  internal static partial class PauseCadenceDefinitions
  {
    /// <summary>Registers this type's name with the state graph.</summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
      if (!__registry.Begin(typeof(PauseCadenceDefinitions)))
        return;
      // Only the name is registered. This class has no write or read methods, so its constants and
      // cycles are not part of what it saves.
      __registry.Name(typeof(PauseCadenceDefinitions), new StateGraphName("SuperMetroid.Core.Frontend.Pause.PauseCadenceDefinitions"));
    }
    /// <summary>
    /// Frames a held direction waits before it repeats.
    /// </summary>
    internal const int HeldInputRepeatDelay = 3;
    /// <summary>The 32-frame cycle on which the reserve arrow pulses.</summary>
    internal static readonly UpdateCycle ReserveArrowPulseFrame = new UpdateCycle(32, 1);
    /// <summary>The alternation that drives the reserve flicker.</summary>
    internal static readonly UpdateAlternation ReserveFlickerStepHidden = new UpdateAlternation(4);
  }
}
