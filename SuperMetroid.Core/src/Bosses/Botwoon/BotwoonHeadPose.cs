namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>The poses of Botwoon's head: mouth closed, mouth open, or hidden.</summary>
internal enum BotwoonHeadPose
{
    MouthClosed,
    MouthOpen,
    Hidden,
}
