/*
 * Names the title baby's three poses and its pulse segment.
 */
namespace SuperMetroid.Core.Frontend.Title;

public enum TitleBabyPose
{
    Closed,
    Middle,
    Open
}

enum TitleBabySegment
{
    Pulse
}
