/*
 * Scroll services extended with access to Mother Brain room effects.
 */
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.Core.Enemies;

public interface IMotherBrainRoomServices : IRoomScrollServices
{
    IMotherBrainRoomEffects MotherBrain { get; }
}
