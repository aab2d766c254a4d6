namespace SuperMetroid.Core.Gameplay;

/// <summary>
/// Names the gameplay state slot whose value a snapshot settles.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false)]
internal sealed class SettlesSlotAttribute(string slot) : Attribute
{
    public string Slot { get; } = slot;
}
