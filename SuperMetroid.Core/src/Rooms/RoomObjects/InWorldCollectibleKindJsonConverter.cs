/*
 * Converts an InWorldCollectibleKind to and from JSON as its installed key, using the base
 * installed-key converter built over InWorldCollectibleKindKeys.Installed. Its state-graph
 * registration records only the type's name.
 */
using System;

#pragma warning disable S1104 // Public State Graph metadata fields must be writable by the restore lane.

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Reads and writes an <see cref="InWorldCollectibleKind" /> as its installed key.</summary>
internal sealed partial class InWorldCollectibleKindJsonConverter : InstalledKeyJsonConverter<InWorldCollectibleKind>
{
    /// <summary>Creates a converter with the installed-key catalogue.</summary>
    public InWorldCollectibleKindJsonConverter()
        : base(InWorldCollectibleKindKeys.Installed)
    {
    }

    /// <summary>
    /// The converter has no fields, so only a name is registered.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(InWorldCollectibleKindJsonConverter)))
        {
            return;
        }

        __registry.Name(typeof(InWorldCollectibleKindJsonConverter), new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKindJsonConverter", Array.Empty<Type>()));
    }
}
