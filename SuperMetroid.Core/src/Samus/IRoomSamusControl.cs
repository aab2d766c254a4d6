namespace SuperMetroid.Core.Samus;

/// <summary>
/// How room code takes and gives back control of Samus (see <see cref="SamusControl"/>).
/// </summary>
public interface IRoomSamusControl
{
    SamusControlMode Mode { get; }
    bool InputLocked { get; }
    void LockStationary();
    void Unlock();
    void LockOutPlayer();
    void LockAtStation();
    void ReleaseRefillStationOnUnpause();
    void LockForSuitPickup();
    void EnterGunship();
    void LockForRainbowBeam();
}
