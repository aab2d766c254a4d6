namespace SuperMetroid.Core.Compatibility
{
	/// <summary>
	/// What the waiting-out-a-display-frame state does once a frame has turned.
	/// </summary>
	/// <remarks>
	/// SM waits a frame out in its own state (8091F2), set aside until 8092A0
	/// advances the state, and on that frame does nothing else: the random number
	/// has already been drawn when the wait is reached in 809147. Every frame in
	/// which the frame counter runs, anyway — the wait included — counts the
	/// slow-motion and arm pump-forward timers down.
	/// </remarks>
	public static partial class DisplayFrameWaitContinuation
	{
		/// <summary>
		/// Whether the frame draws the random number: normally, not on a turned display frame.
		/// </summary>
		public static bool DrawsRandom(bool stepWaitingOutDisplayFrame) => !stepWaitingOutDisplayFrame;

		/// <summary>
		/// Whether the frame runs audio processing:
		/// normally, not on a turned display frame.
		/// </summary>
		public static bool RunsAudioProcessing(bool stepWaitingOutDisplayFrame) => !stepWaitingOutDisplayFrame;

		/// <summary>
		/// Registers the type with the given registry.
		/// </summary>
		internal static void __StateRegister(IStateGraphRegistry __registry)
		{
			if (!__registry.Begin(typeof(DisplayFrameWaitContinuation)))
			{
				return;
			}

			// Only the name is registered. Both answers follow from the flag passed in, so nothing
			// here is saved.
			__registry.Name(typeof(DisplayFrameWaitContinuation), new StateGraphName("SuperMetroid.Core.Compatibility.DisplayFrameWaitContinuation", []));
		}
	}
}
