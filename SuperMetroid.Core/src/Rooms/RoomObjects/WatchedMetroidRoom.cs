/*
 * Carries the story event for a watched Metroid room, and prints it as "Cleared = value" in the
 * record's text.
 */
using System.Text;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Rooms.RoomObjects;

[StateGraph]
public sealed partial record WatchedMetroidRoom(StoryEvent Cleared)
    : RoomObjectRoomArgument
{
    protected override bool PrintMembers(StringBuilder builder)
    {
        // A comma is added only when the base members wrote something.
        if (base.PrintMembers(builder)) builder.Append(", ");

        builder.Append("Cleared = ");
        builder.Append(this.Cleared.ToString());

        return true;
    }
}
