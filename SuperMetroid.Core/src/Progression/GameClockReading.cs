namespace SuperMetroid.Core.Progression;

// One instant on the in-game timer: Updates frame updates since 0:00:00, of
// which UnitsPerNextUnit are one second.
public readonly partial record struct GameClockReading : IStateGraphNode
{
	// Each kept unit ticks the next once, after this many of itself: 60 frame
	// updates per second, 60 seconds per minute, 60 minutes per hour.
	internal const int UnitsPerNextUnit = 60;

	/// <summary>
	/// Hours run from 0 to 99 and never wrap.
	/// </summary>
	internal const int MaximumHours = 99;

	// Frame updates per longer unit: a minute is UnitsPerNextUnit seconds, which
	// are UnitsPerNextUnit updates each; an hour is as many minutes.
	private const int UpdatesPerMinute = UnitsPerNextUnit * UnitsPerNextUnit;

	/// <summary>
	/// 60 × 3,600 = 216,000 updates per hour.
	/// </summary>
	private const int UpdatesPerHour = UnitsPerNextUnit * UpdatesPerMinute;

	// The last update of hour MaximumHours is 21,599,999 updates.
	internal const int MaximumUpdates = ((MaximumHours + 1) * UpdatesPerHour) - 1;

	// The counter in frame updates since 0:00:00; non-negative and at most
	// MaximumUpdates, so every reading is a well-formed time with no negatives
	// and no overflow in the arithmetic above.
	readonly int _updates;

	/// <summary>
	/// No range check here. The public constructor checks each unit first, and Advanced stops at
	/// MaximumUpdates.
	/// </summary>
	GameClockReading(int updates)
	{
		_updates = updates;
	}

	/// <summary>
	/// Each unit is checked before it is summed. For example, 1:02:03.04 is 4 + 3×60 + 2×3,600 +
	/// 1×216,000 = 223,384 updates, and 99:59:59.59 gives MaximumUpdates.
	/// </summary>
	public GameClockReading(int frames, int seconds, int minutes, int hours)
		: this(Ensure.BetweenInclusive(0, UnitsPerNextUnit - 1, frames, nameof(frames)) +
			Ensure.BetweenInclusive(0, UnitsPerNextUnit - 1, seconds, nameof(seconds)) * UnitsPerNextUnit +
			Ensure.BetweenInclusive(0, UnitsPerNextUnit - 1, minutes, nameof(minutes)) * UpdatesPerMinute +
			Ensure.BetweenInclusive(0, MaximumHours, hours, nameof(hours)) * UpdatesPerHour)
	{
	}

	[System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
	GameClockReading(IStateGraphReader reader, StateGraphRestore restore)
	{
		reader.Fields(1);
		reader.Field(__StateField_SuperMetroid_Core_Progression_GameClockReading_0);
		// Taken as stored, without the checks of the public constructor.
		_updates = reader.ReadScalar<int>();
	}

	internal int Updates => _updates;

	/// <summary>
	/// For 223,384 updates: Frames 4, Seconds 3,723 % 60 = 3, Minutes 62 % 60 = 2, Hours 1.
	/// </summary>
	public int Frames => Updates % UnitsPerNextUnit;

	public int Seconds => Updates / UnitsPerNextUnit % UnitsPerNextUnit;

	public int Minutes => Updates / UpdatesPerMinute % UnitsPerNextUnit;

	public int Hours => Updates / UpdatesPerHour;

	// What the timer reads one frame update later: the next reading, held at
	// MaximumUpdates once it is reached.
	internal GameClockReading Advanced()
	{
		// Stops at MaximumUpdates instead of wrapping to zero.
		return Updates < MaximumUpdates ? new GameClockReading(Updates + 1) : this;
	}

	/// <summary>
	/// Makes the same checks as the public constructor, but returns false instead of throwing.
	/// </summary>
	public static bool IsReading(int frames, int seconds, int minutes, int hours)
		=> IsUnitReading(frames) && IsUnitReading(seconds) && IsUnitReading(minutes) &&
			hours is >= 0 and <= MaximumHours;

	static bool IsUnitReading(int value) => value is >= 0 and < UnitsPerNextUnit;

	/// <summary>
	/// Hours are not padded, so a reading prints as "1:02:03.04".
	/// </summary>
	public override string ToString() => $"{Hours}:{Minutes:D2}:{Seconds:D2}.{Frames:D2}";

	void __StateWriteRestoreOrder_SuperMetroid_Core_Progression_GameClockReading(IStateGraphWriter writer)
	{
		__StateWriteOwn_SuperMetroid_Core_Progression_GameClockReading(writer);
	}

	void __StateWriteOwn_SuperMetroid_Core_Progression_GameClockReading(IStateGraphWriter writer)
	{
		writer.Fields(1);
		writer.Field(__StateField_SuperMetroid_Core_Progression_GameClockReading_0);
		writer.WriteScalar<int>(Updates);
	}

	/// <summary>
	/// No children, because the whole state is the one scalar.
	/// </summary>
	void __StateVisitOwn_SuperMetroid_Core_Progression_GameClockReading(IStateGraphVisitor visitor)
	{
	}

	void __StateVisit_SuperMetroid_Core_Progression_GameClockReading(IStateGraphVisitor visitor)
	{
		__StateVisitOwn_SuperMetroid_Core_Progression_GameClockReading(visitor);
	}

	void IStateGraphNode.Describe(IStateGraphRegistry registry) => __StateRegister(registry);

	internal static void __StateRegister(IStateGraphRegistry registry)
	{
		if (!registry.Begin(typeof(GameClockReading))) return;
		// The last argument spells out the one int field written below. Keep the two in step if
		// the stored form changes.
		registry.Node(new StateGraphName("SuperMetroid.Core.Progression.GameClockReading"),
			(IStateGraphWriter writer, GameClockReading value) =>
				value.__StateWriteRestoreOrder_SuperMetroid_Core_Progression_GameClockReading(writer),
			(IStateGraphReader reader) => new GameClockReading(reader, default),
			(GameClockReading value, IStateGraphVisitor visitor) => value.__StateVisit_SuperMetroid_Core_Progression_GameClockReading(visitor),
			"SuperMetroid.Core.Progression.GameClockReading{Updates:int;}");
	}

	static readonly StateGraphField __StateField_SuperMetroid_Core_Progression_GameClockReading_0 =
		new StateGraphField("SuperMetroid.Core.Progression.GameClockReading", "Updates");
}
