namespace SuperMetroid.Core.Progression;

/// <summary>Reads which bosses of the current area are defeated.</summary>
public interface IDefeatedBossesReader
{
    /// <summary>Whether any of <paramref name="bosses"/> is defeated in the area.</summary>
    bool IsDefeated(DefeatedBosses bosses);
}
