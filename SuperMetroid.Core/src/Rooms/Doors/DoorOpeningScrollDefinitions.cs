/*
 * Holds the per-direction numbers used while a door transition scrolls: starting camera and
 * background offsets, counts of scroll updates while moving, foreground offsets during opening,
 * and a few fixed pixel and block constants. Horizontal entries mirror each other in sign, while
 * Up and Down differ in magnitude as well as sign. The four tables are registered as a named
 * catalog in the state graph; the plain constants and the two upward offsets are not.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Doors
{
    internal static partial class DoorOpeningScrollDefinitions
    {
        /// <summary>
        /// Used as the horizontal step in OpeningForegroundOffsets, negative for Right and positive
        /// for Left.
        /// </summary>
        internal const int LayerStepPixels = 4;
        internal const int DoorwayNudgeNearBlock = 1;
        internal const int DoorwayNudgeFarBlock = 14;
        internal const int DoorwayNudgePixels = 8;
        internal const int CameraAlignmentNextScreenFrom = 128;
        internal const int LoadingScrollUpdates = 1;

        /// <summary>
        /// Right and Left differ only in sign (-252 versus 252); Down uses -224 but Up uses 251, so
        /// the vertical pair is not a mirror.
        /// </summary>
        internal static readonly IdentityTable<DoorDirection, Offset16<RoomPixels>> SetupCameraOffsets =
            new(new Dictionary<DoorDirection, Offset16<RoomPixels>>
            {
                [DoorDirection.Right] = new(-252, 0),
                [DoorDirection.Left] = new(252, 0),
                [DoorDirection.Down] = new(0, -224),
                [DoorDirection.Up] = new(0, 251),
            });

        /// <summary>
        /// Matches SetupCameraOffsets for every direction except Up, where the background uses 220
        /// instead of the camera's 251.
        /// </summary>
        internal static readonly IdentityTable<DoorDirection, Offset16<BackgroundPixels>> SetupBackgroundOffsets =
            new(new Dictionary<DoorDirection, Offset16<BackgroundPixels>>
            {
                [DoorDirection.Right] = new(-252, 0),
                [DoorDirection.Left] = new(252, 0),
                [DoorDirection.Down] = new(0, -224),
                [DoorDirection.Up] = new(0, 220),
            });

        /// <summary>
        /// Horizontal directions share 63 updates, while Down takes 56 and Up 55.
        /// </summary>
        internal static readonly IdentityTable<DoorDirection, int> MovingScrollUpdates =
            new(new Dictionary<DoorDirection, int>
            {
                [DoorDirection.Right] = 63,
                [DoorDirection.Left] = 63,
                [DoorDirection.Down] = 56,
                [DoorDirection.Up] = 55,
            });

        /// <summary>
        /// Down has no foreground offset, and Up's 5 pixels is not derived from LayerStepPixels.
        /// </summary>
        internal static readonly IdentityTable<DoorDirection, Offset16<RoomPixels>> OpeningForegroundOffsets =
            new(new Dictionary<DoorDirection, Offset16<RoomPixels>>
            {
                [DoorDirection.Right] = new(-LayerStepPixels, 0),
                [DoorDirection.Left] = new(LayerStepPixels, 0),
                [DoorDirection.Down] = Offset16<RoomPixels>.Zero,
                [DoorDirection.Up] = new(0, 5),
            });

        internal static readonly Offset16<RoomPixels> UpwardCameraSnap =
            new(0, 32);

        internal static readonly Offset16<RoomPixels> UpwardParallaxBasis =
            new(0, -1);

        /// <summary>
        /// Initializing this field calls Mark for the class when its static fields are first
        /// initialized.
        /// </summary>
        private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(DoorOpeningScrollDefinitions));
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(DoorOpeningScrollDefinitions))) { return; }
            __registry.Name(typeof(DoorOpeningScrollDefinitions), new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorOpeningScrollDefinitions", []));
            // Enum and table types are registered before the catalog that refers to them.
            __registry.Enum<DoorDirection>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorDirection", []), false);
            Offset16<RoomPixels>.__StateRegister(__registry);
            IdentityTable<DoorDirection, Offset16<RoomPixels>>.__StateRegister(__registry);
            Offset16<BackgroundPixels>.__StateRegister(__registry);
            IdentityTable<DoorDirection, Offset16<BackgroundPixels>>.__StateRegister(__registry);
            IdentityTable<DoorDirection, int>.__StateRegister(__registry);
            __registry.Enum<DoorDirection>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorDirection", []), false);
            IdentityTable<DoorDirection, int>.__StateRegister(__registry);
            Offset16<RoomPixels>.__StateRegister(__registry);
            IdentityTable<DoorDirection, Offset16<RoomPixels>>.__StateRegister(__registry);
            Offset16<BackgroundPixels>.__StateRegister(__registry);
            IdentityTable<DoorDirection, Offset16<BackgroundPixels>>.__StateRegister(__registry);
            // Each catalog member reads its table through a lambda, so the table is fetched when
            // the catalog asks for it rather than at registration.
            __registry.Catalog(typeof(DoorOpeningScrollDefinitions), new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorOpeningScrollDefinitions", []), new StateGraphCatalogMember("MovingScrollUpdates", () => MovingScrollUpdates), new StateGraphCatalogMember("OpeningForegroundOffsets", () => OpeningForegroundOffsets), new StateGraphCatalogMember("SetupBackgroundOffsets", () => SetupBackgroundOffsets), new StateGraphCatalogMember("SetupCameraOffsets", () => SetupCameraOffsets));
        }
    }
}
