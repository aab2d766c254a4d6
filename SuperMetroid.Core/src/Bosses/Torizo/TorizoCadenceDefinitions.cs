/*
 * Holds two update alternations, built with 8 and 1, and registers a name for the class.
 * TorizoChoices tests FirstAttackPhase with the frame counter plus Samus' x in two-pixel steps.
 */
namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>Update cadences used by the Torizo.</summary>
internal static partial class TorizoCadenceDefinitions
{
    internal static readonly UpdateAlternation FirstAttackPhase = new(8);
    internal static readonly UpdateAlternation HurtWhiteShown = new(1);

    #region State Graph Methods

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(TorizoCadenceDefinitions)))
        {
            return;
        }
        
        __registry.Name(
            typeof(TorizoCadenceDefinitions),
            new StateGraphName(
                "SuperMetroid.Core.Bosses.Torizo.TorizoCadenceDefinitions",
                []
            )
        );
    }
    #endregion # State Graph Methods
}
