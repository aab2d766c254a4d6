namespace SuperMetroid.Core.Compatibility
{
	/// <summary>
	/// The two updates spent blacked out loading the room either side of a door.
	/// </summary>
	public static partial class DoorDestinationSetupWait
	{
		/// <summary>
		/// The updates.
		/// </summary>
		public const int Updates = 2;

		/// <summary>
		/// Registers the type with the given registry.
		/// </summary>
		internal static void __StateRegister(IStateGraphRegistry __registry)
		{
			if (!__registry.Begin(typeof(DoorDestinationSetupWait)))
			{
				return;
			}

			// Updates is a constant, so only the name is registered, and nothing of it appears in
			// saved state.
			__registry.Name(typeof(DoorDestinationSetupWait), new StateGraphName("SuperMetroid.Core.Compatibility.DoorDestinationSetupWait", []));
		}
	}
}
