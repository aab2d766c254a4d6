namespace SuperMetroid.Core.Rooms.RoomObjects
{
    using System.Diagnostics.CodeAnalysis;
    using SuperMetroid.Core.Spatial;

    /// <summary>An object placed in a room: where it stands and the data it is built from.</summary>
    /// <remarks>
    /// A placement names a block in the room and the setup an object is built from. It is not the
    /// object itself.
    /// </remarks>
    public sealed partial record RoomObjectPlacement : global::SuperMetroid.Core.IStateGraphNode
    {
        /// <summary>Initialise.</summary>
        internal RoomObjectPlacement(global::SuperMetroid.Core.Spatial.Position16<global::SuperMetroid.Core.Spatial.RoomBlocks> block, RoomObjectPlacementSetup setup)
        {
            // Site is not set here and keeps its default value until an initializer sets it.
            Block = block;
            // A null setup is refused here because Kind and the Site check read Setup without a
            // null test.
            Setup = global::SuperMetroid.Core.Ensure.NotNull(setup, nameof(setup));
        }
    } // RoomObjectPlacement
} // SuperMetroid.Core.Rooms.RoomObjects
