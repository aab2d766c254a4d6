/*
 * Skultera's three actions; Swimming is 0, the default value.
 */
namespace SuperMetroid.Core.Enemies.Skultera;

public enum SkulteraAction
{
    Swimming,
    TurnFinished,
    Turning
}
