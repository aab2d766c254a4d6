/*
 * An internal contract with one parameterless method, LatchDisplay, that returns nothing.
 */
namespace SuperMetroid.Core.Enemies;

internal interface IDisplayLatch
{
    void LatchDisplay();
}
