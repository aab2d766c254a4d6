namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The compatibility pose a command asked its cue for, which selects its own animation table when
/// the command ends: readable while the command is detached, forgotten once it has been resolved
/// or once a newer command outranks it.
/// </summary>
public sealed partial class AnimationCuePose<TPose>
    where TPose : struct
{
    /// <summary>
    /// Null means no pose is pending, either never named or forgotten. Name overwrites any earlier
    /// pose.
    /// </summary>
    public TPose? Named { get; private set; }

    internal void Name(TPose pose) => Named = pose;

    internal void Forget() => Named = null;
}
