namespace SuperMetroid.Diagnostics;

/// <summary>
/// The identity of this part's build: a static holder the state graph names among this
/// assembly's types, holding no state of its own.
/// </summary>
public static partial class BuildIdentity
{
}
