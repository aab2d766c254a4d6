using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Enemies;

/// <summary>The bosses defeated in the room's area: read, and recorded as they fall.</summary>
public interface IDefeatedBossesRecorder
{
    bool IsDefeated(DefeatedBosses bosses);

    void SetDefeated(DefeatedBosses bosses);
}
