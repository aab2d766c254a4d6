/*
 * Holds fixed step counts for the Ceres Ridley getaway zoom and alarm shading.
 */
namespace SuperMetroid.Core.Bosses.Ridley;

[StateGraph]
public static partial class CeresRidleyShadeDefinitions
{
    public const int GetawayZoomStepCount = 9;
    public const int AlarmStepCount = 16;
    public const int AlarmStepsPerColouring = 1;
}
