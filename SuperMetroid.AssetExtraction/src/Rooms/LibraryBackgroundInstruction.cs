using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.Doors;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// Describes an abstraction of the instructions used to decompress and draw the backgrounds
/// of library rooms.
/// </summary>
[StateGraph]
[StateGraph(typeof(Copy))]
[StateGraph(typeof(Transfer))]
[StateGraph(typeof(TransferForKraid))]
[StateGraph(typeof(TransferForDoor))]
[StateGraph(typeof(Decompress))]
[StateGraph(typeof(ClearFxTilemap))]
[StateGraph(typeof(ClearBg2))]
[StateGraph(typeof(ClearBg2ForKraid))]
public abstract partial record LibraryBackgroundInstruction {

	/// <summary>
	/// The constructor is private, so the records nested here can derive from this type while code
	/// outside it cannot call the constructor, which keeps the set of instructions to those
	/// declared inside. Each nested record, including the abstract Copy, is also named in a
	/// StateGraphNodeDerived attribute above; a new instruction belongs both inside this record and
	/// in that list. The three Copy records take the same Source, Destination and ByteCount and
	/// pass them through unchanged, so they differ only in their type and, for TransferForDoor, the
	/// door. Decompress takes only a compressed tilemap source, and the three clear instructions
	/// carry no data.
	/// </summary>
	private LibraryBackgroundInstruction() {
	}

	/// <summary>
	/// Describes an abstraction of the instruction used to copy data into a destination.
	/// </summary>
	/// <param name="Source">
	/// The source from with to copy the data.
	/// </param>
	/// <param name="Destination">
	/// The destination into which to copy the data.
	/// </param>
	/// <param name="ByteCount">
	/// The number of bytes to copy.
	/// </param>
	[StateGraph]
	[StateGraphEnum(typeof(LibraryBackgroundDestination))]
	public abstract partial record Copy(
		LibraryBackgroundSource Source,
		LibraryBackgroundDestination Destination,
		int ByteCount
	) : LibraryBackgroundInstruction;

	/// <summary>
	/// Describes an abstraction of the instruction used to copy in <see langword="default"/>
	/// data into a destination.
	/// </summary>
	/// <param name="Source">
	/// The source from with to copy the data.
	/// </param>
	/// <param name="Destination">
	/// The destination into which to copy the data.
	/// </param>
	/// <param name="ByteCount">
	/// The number of bytes to copy.
	/// </param>
	[StateGraph]
	[StateGraphEnum(typeof(LibraryBackgroundDestination))]
	public sealed partial record Transfer(
		LibraryBackgroundSource Source,
		LibraryBackgroundDestination Destination,
		int ByteCount
	) : Copy(Source, Destination, ByteCount);

	/// <summary>
	/// Describes an abstraction of the instruction used to copy data for a
	/// Kraid room into a destination.
	/// </summary>
	/// <param name="Source">
	/// The source from with to copy the data.
	/// </param>
	/// <param name="Destination">
	/// The destination into which to copy the data.
	/// </param>
	/// <param name="ByteCount">
	/// The number of bytes to copy.
	/// </param>
	[StateGraph]
	[StateGraphEnum(typeof(LibraryBackgroundDestination))]
	public sealed partial record TransferForKraid(
		LibraryBackgroundSource Source,
		LibraryBackgroundDestination Destination,
		int ByteCount
	) : Copy(Source, Destination, ByteCount);

	/// <summary>
	/// Describes an abstraction of the instruction used to copy data for a
	/// room into a destination based on a door's background data.
	/// </summary>
	/// <param name="Door">
	/// The door whose background data is used.
	/// </param>
	/// <param name="Source">
	/// The source from with to copy the data.
	/// </param>
	/// <param name="Destination">
	/// The destination into which to copy the data.
	/// </param>
	/// <param name="ByteCount">
	/// The number of bytes to copy.
	/// </param>
	[StateGraph]
	[StateGraphEnum(typeof(LibraryBackgroundDestination))]
	public sealed partial record TransferForDoor(
		DoorDefinition Door,
		LibraryBackgroundSource Source,
		LibraryBackgroundDestination Destination,
		int ByteCount
	) : Copy(Source, Destination, ByteCount);

	/// <summary>
	/// Describes an abstraction of the instruction used to decompress data into the
	/// fx tilemap buffer.
	/// </summary>
	/// <param name="Source">
	/// The compressed tilemap source to decompress.
	/// </param>
	[StateGraph]
	public sealed partial record Decompress(
		LibraryBackgroundSource.CompressedTilemap Source
	) : LibraryBackgroundInstruction;

	/// <summary>
	/// Describes an abstraction of the instruction used to clear the fx tilemap buffer.
	/// </summary>
	[StateGraph]
	public sealed partial record ClearFxTilemap : LibraryBackgroundInstruction;

	/// <summary>
	/// Describes an abstraction of the instruction used to clear the <see cref="LibraryBackgroundBackdrop.Bg2"/>.
	/// </summary>
	[StateGraph]
	public sealed partial record ClearBg2 : LibraryBackgroundInstruction;

	/// <summary>
	/// Describes an abstraction of the instruction used to clear the Kraid room's
	/// <see cref="LibraryBackgroundBackdrop.Bg2"/>.
	/// </summary>
	[StateGraph]
	public sealed partial record ClearBg2ForKraid : LibraryBackgroundInstruction;
}
