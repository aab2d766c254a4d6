namespace SuperMetroid.Core.World;

/// <summary>
/// The attract demo's hold on Samus's input: each frame of Samus's phases gives it the point at
/// which the demo's recorded input starts to drive her.
/// </summary>
internal interface IAttractSamusInput
{
    void BeginAttractSamusInput();
}
