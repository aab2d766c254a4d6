/*
 * Recording format numbers, backed by an unsigned 32-bit integer.
 */
namespace SuperMetroid.Diagnostics.Recording;

internal enum ControllerInputRecordingVersion : uint
{
    Legacy = 1,
    Identified = 2,
    Current = 3
}
