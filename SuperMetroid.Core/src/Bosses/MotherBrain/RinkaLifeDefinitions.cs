/*
 * Holds fixed Rinka values for aim and respawn delays, respawn health, flight margin and window
 * size, and flight speed. Its state-graph registration records only a name, because the class
 * keeps no instance state.
 */
#nullable enable
namespace SuperMetroid.Core.Bosses.MotherBrain
{
    /// <summary>Defines Rinka life constants.</summary>
    internal static partial class RinkaLifeDefinitions
    {
        internal const int AimDelayUpdates = 27;
        internal const int RespawnDelayUpdates = 2;
        internal const int RespawnHealth = 10;
        internal const int FlightMargin = 16;
        internal const int FlightWindowWidth = 288;
        internal const int FlightWindowHeight = 256;
        internal static readonly SuperMetroid.Core.Spatial.SignedEightEight Speed = SuperMetroid.Core.Spatial.SignedEightEight.FromPixelFraction(9, 8);
        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            // When Begin returns false, registration ends here, so Name runs only after Begin lets
            // this type through.
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Bosses.MotherBrain.RinkaLifeDefinitions))) return;
            __registry.Name(typeof(RinkaLifeDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.RinkaLifeDefinitions"));
        }
    }
}
