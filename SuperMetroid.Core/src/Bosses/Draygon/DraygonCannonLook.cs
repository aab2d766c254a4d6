using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Rooms.LevelData;
using System.Collections.Immutable;

namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>
/// Groups the shield, hit-flash and spark animations, all over cannon segments.
/// </summary>
internal sealed partial record DraygonCannonLook(
    Animation<DraygonCannonSegment> Shield,
    Animation<DraygonCannonSegment> HitFlash,
    Animation<DraygonCannonSegment> Sparks);
