namespace SuperMetroid.Core;

/// <summary>
/// How much of a value the state graph captures.
/// </summary>
public enum StateGraphCaptureKind
{
    TypeName,
    FullArguments,
}
