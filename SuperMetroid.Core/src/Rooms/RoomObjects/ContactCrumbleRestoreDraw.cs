/*
 * Looks up the restored contact-crumble block shape for this draw's layout in a shared table.
 */
using System.Collections.Immutable;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal readonly partial record struct ContactCrumbleRestoreDraw(BlockArrangement Layout)
{
    internal RoomBlockShape Blocks => LinkedRestoreObjectFamily.ContactCrumbleRestored[Layout];
}
