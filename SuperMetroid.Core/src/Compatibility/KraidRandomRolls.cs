namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The rolls the fight takes from the shared random sequence: Kraid's second phase walk, the rising rocks' flight
/// and side speed, and his spit launches.
/// </summary>
internal static partial class KraidRandomRolls
{
    /// <summary>
    /// This class holds no state, so registration records only its name.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Compatibility.KraidRandomRolls))) return;
        __registry.Name(typeof(global::SuperMetroid.Core.Compatibility.KraidRandomRolls), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Compatibility.KraidRandomRolls"));
    }
    /// <summary>
    /// Each roll is a static value shared by every fight. Changing an argument pair changes what
    /// that roll takes for every caller.
    /// </summary>
    internal static RandomSampleField SecondPhaseWalk { get; }
        = new RandomSampleField(2, 3);
    internal static RandomSampleField RisingRockFlight { get; }
        = new RandomSampleField(4, 1);
    internal static RandomSampleField RisingRockSideSpeed { get; }
        = new RandomSampleField(4, 6);
    internal static RandomSampleField SpitLaunch { get; }
        = new RandomSampleField(1, 3);
}
