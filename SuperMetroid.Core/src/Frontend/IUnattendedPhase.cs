/*
 * Phase stepped with no controller input and needing nothing loaded.
 */
namespace SuperMetroid.Core.Frontend;

internal interface IUnattendedPhase : IGamePhase
{
    PhaseGameplayNeed IGamePhase.Need => PhaseGameplayNeed.Nothing;

    void Step();
}
