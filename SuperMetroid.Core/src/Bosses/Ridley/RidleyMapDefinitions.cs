namespace SuperMetroid.Core.Bosses.Ridley;
///<summary>Map facts for Ridley's arena.</summary>
internal static partial class RidleyMapDefinitions
{
	/// <summary>
	///Ridley's arena is two screen rows tall.
	/// </summary>
	internal const int ArenaScreenRows = 2;
}
