/*
 * Public room effects: counting head shots on the glass and confirming the glass has loaded.
 */
namespace SuperMetroid.Core.Enemies;

public interface IMotherBrainRoomEffects
{
    void CountHeadShotOnGlass();
    void ConfirmGlassLoaded();
}
