/*
 * Holds the recovery-lights frame count as a constant of 7.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

public static partial class MotherBrainRoomColorDefinitions
{
    public const int RecoveryLightsFrames = 7;
}
