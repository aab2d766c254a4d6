namespace SuperMetroid.Core.Enemies.Chozo;

/// <summary>Takes Samus's controls away and gives them back.</summary>
public interface ISamusControlLock
{
    void EnableControls();

    void DisableControls();
}
