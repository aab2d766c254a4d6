namespace SuperMetroid.Core.Gameplay;

/// <summary>Whether the running gameplay is an attract demo.</summary>
internal interface IAttractDemoState
{
    bool IsAttractDemo { get; }
}
