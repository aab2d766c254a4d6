/*
 * Four yapping maw actions; BeginExtension is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.YappingMaws;

public enum YappingMawAction
{
    BeginExtension,
    ExtendingOrRetracting,
    RetractedDelay,
    WaitingForSamus
}
