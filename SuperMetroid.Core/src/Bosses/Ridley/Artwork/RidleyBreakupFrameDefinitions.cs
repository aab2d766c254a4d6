namespace SuperMetroid.Core.Bosses.Ridley.Artwork
{
    /// <summary>
    /// Frame bookkeeping for the breakup sequence.
    /// </summary>
    internal static partial class RidleyBreakupFrameDefinitions
    {
        /// <summary>
        /// Picture-showing updates between structure updates of the breakup sequence.
        /// </summary>
        internal const int PictureShowingUpdates = 1;

        /// <summary>
        /// Only the type's name is registered, because the class holds just a constant and has no
        /// fields to save or restore.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(RidleyBreakupFrameDefinitions)))
            {
                return;
            }

            __registry.Name(typeof(RidleyBreakupFrameDefinitions), new StateGraphName("SuperMetroid.Core.Bosses.Ridley.Artwork.RidleyBreakupFrameDefinitions"));
        }
    }
}
