using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core;
using System.Runtime.CompilerServices;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <param name="Name">Name.</param>
/// <param name="Shown">Shown.</param>
/// <param name="Anchor">Anchor.</param>
[StateGraph]
internal sealed partial record ComposedBossBodyFrame(
    string Name,
    ComposedBossBodyPicture Shown,
    Offset16<RoomPixels> Anchor)
{
    /// <summary>Dissolve.</summary>
    internal PictureDissolve Dissolve { get; init; }
}
