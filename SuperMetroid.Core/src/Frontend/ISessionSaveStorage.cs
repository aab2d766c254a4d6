using SuperMetroid.Core.Saves;

namespace SuperMetroid.Core.Frontend;

/// <summary>Where a game session persists its save slots each time they change.</summary>
public interface ISessionSaveStorage
{
    void Persist(SaveSlotStore saves);
}
