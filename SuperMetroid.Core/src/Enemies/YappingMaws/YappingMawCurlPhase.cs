/*
 * Two yapping maw curl phases; Extending is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.YappingMaws;

internal enum YappingMawCurlPhase
{
    Extending,
    Retracting
}
