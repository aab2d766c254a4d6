/*
 * Names a pause equipment label's three states, with Blank as the zero default.
 */
namespace SuperMetroid.Core.Frontend.Pause;

enum PauseEquipmentLabelState
{
    Blank,
    Enabled,
    Disabled
}
