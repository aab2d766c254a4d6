namespace SuperMetroid.Core.Areas.Ceres;

/// <summary>
/// Marks a closed family of event cases whose case methods are written out beside it.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
internal sealed class GenerateCaseMethodsAttribute : Attribute
{
}
