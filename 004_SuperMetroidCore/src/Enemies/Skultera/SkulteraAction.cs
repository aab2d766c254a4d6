namespace SuperMetroid.Core.Enemies.Skultera;

internal enum SkulteraAction
{
    Swimming,
    TurnFinished,
    Turning
}
