namespace SuperMetroid.Core.Rooms.RoomObjects
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>The fixed block of place records for one room's objects.</summary>
    /// <remarks>Forty records long. A record is reused rather than made and discarded.</remarks>
    internal sealed partial class RoomObjectPlaceList : global::SuperMetroid.Core.IStateGraphNode
    {
        private readonly global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlace[] _places;

        /// <summary>Creates the place records, all free.</summary>
        internal RoomObjectPlaceList()
        {
            // Select makes a new record for each of the forty indexes, so no two places share one
            // record.
            _places = global::System.Linq.Enumerable.Range(0, 40)
                .Select(_ => new global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlace()).ToArray();
        }

        /// <summary>Reads the places in the order they are updated in — lowest first.</summary>
        internal global::System.Collections.Generic.IReadOnlyList<RoomObjectPlace> InUpdateOrder => _places;

        /// <summary>Reads the places from the last down to the first.</summary>
        internal global::System.Collections.Generic.IEnumerable<RoomObjectPlace> FromLastPlace
        {
            get
            {
                // Walks the indexes from 39 down to 0, the reverse of InUpdateOrder.
                for (global::System.Int32 place = (_places.Length - 1); place >= 0; place--)
                {
                    yield return _places[place];
                }
            }
        }

        /// <summary>Whether every place is held — the moment a spawn must be refused.</summary>
        internal global::System.Boolean IsFull => !global::SuperMetroid.Core.Compatibility.RoomObjectPlaces.FirstFree(IsHeld).HasValue;

        /// <summary>Claims the first free place, or gives none when all are held.</summary>
        /// <returns>
        /// The claimed place, or <see langword="null"/> when every place is already held.
        /// </returns>
        internal global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlace? Spawn()
        {
            // Uses the same search as IsFull, so IsFull is true exactly when this returns null.
            global::System.Nullable<global::System.Int32> place = global::SuperMetroid.Core.Compatibility.RoomObjectPlaces.FirstFree(IsHeld);
            if (!place.HasValue)
            {
                return null;
            }
            // The stored record itself is handed out. After construction the list never makes a
            // new one.
            global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlace owner = _places[place.Value];
            owner.Claim();
            return owner;
        }

        /// <summary>Whether the place is currently held.</summary>
        private global::System.Boolean IsHeld(global::System.Int32 place)
        {
            // The place must be 0 to 39; any other index throws IndexOutOfRangeException.
            return _places[place].Active;
        }
    } // RoomObjectPlaceList
} // SuperMetroid.Core.Rooms.RoomObjects
