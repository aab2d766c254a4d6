namespace SuperMetroid.Core.Enemies.YappingMaws;

internal enum YappingMawAction
{
    BeginExtension,
    ExtendingOrRetracting,
    RetractedDelay,
    WaitingForSamus
}
