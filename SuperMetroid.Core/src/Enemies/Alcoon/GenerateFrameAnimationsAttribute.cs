namespace SuperMetroid.Core.Enemies.Alcoon;

/// <summary>
/// Marks an enemy state whose frame animations are written out from its frame tables.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
internal sealed class GenerateFrameAnimationsAttribute : Attribute
{
}
