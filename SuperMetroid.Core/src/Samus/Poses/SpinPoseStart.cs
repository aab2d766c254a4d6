/*
 * Two public spin-start choices: FirstFrame is 0 and the default, and SkipFirstFrame is 1.
 */
namespace SuperMetroid.Core.Samus.Poses;

public enum SpinPoseStart
{
    FirstFrame,
    SkipFirstFrame
}
