namespace SuperMetroid.Core.Rooms.RoomObjects
{
    using SuperMetroid.Core.Spatial;

    /// <summary>What one object needs to spawn, free of everything that spawns it.</summary>
    internal abstract partial record RoomObjectPlacementSetup : global::SuperMetroid.Core.IStateGraphNode
    {
        /// <summary>The family this setup builds an object of.</summary>
        internal abstract global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectKind Kind { get; }

        /// <summary>Only setups derived within this assembly may be made.</summary>
        private protected RoomObjectPlacementSetup()
        {
        }

        /// <summary>Whether the placement stands outside the room's block grid.</summary>
        /// <remarks>
        /// <para>Only a coloured door does.</para>
        /// <para>Default <see langword="false" />: every other object stands within the room, so
        /// its site stays <see cref="RoomObjectSite.RoomGrid" />.</para>
        /// </remarks>
        internal virtual bool StandsOffTheRoom => false;

        /// <summary>Registers the family this setup belongs to with the room's family setups.</summary>
        /// <param name="setups">The room's setups.</param>
        internal abstract void SetUp(global::SuperMetroid.Core.Rooms.RoomObjects.IRoomObjectFamilySetups setups);
    } // RoomObjectPlacementSetup

    public sealed partial record RoomObjectPlacement
    {
        /// <summary>The kind of object the placement builds, taken from its setup.</summary>
        public global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectKind Kind => Setup.Kind;

        /// <summary>The block where the object stands.</summary>
        public global::SuperMetroid.Core.Spatial.Position16<global::SuperMetroid.Core.Spatial.RoomBlocks> Block { get; internal init; }

        /// <summary>What the object is built from.</summary>
        internal global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacementSetup Setup { get; }

        /// <summary>Where the placement stands — inside the room or outside it.</summary>
        /// <remarks>Setting <see cref="RoomObjectSite.OffTheRoom"/> for a setup that does not
        /// <see cref="RoomObjectPlacementSetup.StandsOffTheRoom"/> is refused with an
        /// <see cref="global::System.ArgumentException"/>.</remarks>
        public RoomObjectSite Site
        {
            get;
            // The check runs on every init, including a with expression and a restore. Because it
            // reads Setup, Setup must already be set when Site is. Any value other than OffTheRoom
            // is always accepted, and OffTheRoom is accepted only when StandsOffTheRoom is true.
            init =>
                field = value == RoomObjectSite.OffTheRoom && !Setup.StandsOffTheRoom
                    ? throw new global::System.ArgumentException($"A {Kind} placement stands off the room; only a coloured door, whose place is all the room observes, is placed there.", nameof(value))
                    : value;
        }
    } // RoomObjectPlacement
} // SuperMetroid.Core.Rooms.RoomObjects
