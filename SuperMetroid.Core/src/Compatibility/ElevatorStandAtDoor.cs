using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Draygon's room transition -- its transfer $A1:E68D through its entrance $A1:E81B and behaviour $B9E5's
/// memory-controlling-falling-character variant -- re-centres Samus on the door with FX type $0022: its
/// collision skip $A0:E8A6 and its layer-height hook $A0:E8C9 write $0C40 and $0A40 against $0915, the
/// steady-scroll vertical screen, which $A1:E842's shared tail reloads from the spawn room's
/// map-allocation height. Draygon's room spawns two rooms tall, so Samus's vertical screen and position
/// land one room down while her horizontal position is left alone and the door opens -- the state this
/// writes and takes.
///
/// Its FX precondition $A0:E9E4 requires a memory flag; the interior $0022 it copies from is this state,
/// and the capture-bullet-gun FX of the same type shares the capturing room but allocates no FX slot.
/// </summary>
public sealed partial class ElevatorStandAtDoor : IStateGraphNode
{
    /// <summary>True once the door has opened with Samus off the floor in Draygon's room; nothing enters the room's FX under this state.</summary>
    public bool IsWaiting { get; private set; }

    /// <summary>$E8BE's store: sets the this-frame door-open flag $A0:E893 gates its opening on.</summary>
    internal void Stand()
    {
        // Setting an already-set flag changes nothing, so repeated stands before a Take still
        // yield a single true.
        IsWaiting = true;
    }

    /// <summary>$E8CF's present edge: returns the flag and clears it once it has been read.</summary>
    internal bool Take()
    {
        // Read-and-clear: each Stand is seen by exactly one Take, and a second Take in a row
        // returns false.
        var present = IsWaiting;
        IsWaiting = false;
        return present;
    }
}
