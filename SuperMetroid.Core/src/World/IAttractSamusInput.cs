using SuperMetroid.Core.Gameplay;

namespace SuperMetroid.Core.World;

/// <summary>
/// The attract demo's hold on Samus's input: whether the demo runs, and the point in each frame of
/// Samus's phases at which its recorded input starts to drive her.
/// </summary>
internal interface IAttractSamusInput : IAttractDemoState
{
    void BeginAttractSamusInput();
}
