/*
 * Declares the Dachora's seven public actions, with WaitingForSamus as the zero value, and a
 * three-step colour phase whose default is Default.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Animals;

public enum DachoraAction
{
    WaitingForSamus,
    BlinkingBeforeRun,
    RunningLeft,
    RunningRight,
    ChargingShinespark,
    Shinesparking,
    Falling,
}

public enum DachoraColourPhase
{
    Default,
    Speed,
    Shine,
}
