/*
 * Keeps the running play time as one GameClockReading. A new instance holds the default reading,
 * zero updates, 0:00:00.00. Step moves it one frame update forward and holds it once the reading's
 * last update is reached. Load replaces the reading outright. Frames, Minutes and Hours forward to
 * the reading. For the state graph, Reading is the only field, written as a value and read back by
 * the private constructor.
 */
namespace SuperMetroid.Core.Progression;

public sealed partial class GameTimeState : IStateGraphNode
{
	// 99 hours and 59 minutes.
	public const int LongestPlayMinutes = 5999;

	public GameTimeState()
	{
	}

	[System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
	GameTimeState(IStateGraphReader reader, StateGraphRestore restore)
	{
		reader.Created(this);
		reader.Fields(1);
		reader.Field(__StateField_SuperMetroid_Core_Progression_GameTimeState_0);
		// Overwrites the default reading with the stored one.
		Reading = reader.Read<GameClockReading>();
	}

	/// <summary>
	/// Only Step, Load and the restoring constructor assign it.
	/// </summary>
	public GameClockReading Reading { get; private set; }

	public int Frames => Reading.Frames;

	public int Minutes => Reading.Minutes;

	public int Hours => Reading.Hours;

	/// <summary>
	/// GameClockReading is a value, so the advanced copy has to be stored back here. At the last
	/// update, Advanced returns the same reading and the time stays put.
	/// </summary>
	public void Step() => Reading = Reading.Advanced();

	public void Load(GameClockReading reading) => Reading = reading;

	void __StateWriteRestoreOrder_SuperMetroid_Core_Progression_GameTimeState(IStateGraphWriter writer)
	{
		__StateWriteOwn_SuperMetroid_Core_Progression_GameTimeState(writer);
	}

	void __StateWriteOwn_SuperMetroid_Core_Progression_GameTimeState(IStateGraphWriter writer)
	{
		writer.Fields(1);
		writer.Field(__StateField_SuperMetroid_Core_Progression_GameTimeState_0);
		// Written with WriteValue, matching the Read<GameClockReading> in the restoring
		// constructor.
		writer.WriteValue<GameClockReading>(Reading);
	}

	void __StateVisitOwn_SuperMetroid_Core_Progression_GameTimeState(IStateGraphVisitor visitor)
	{
	}

	void __StateVisit_SuperMetroid_Core_Progression_GameTimeState(IStateGraphVisitor visitor)
	{
		__StateVisitOwn_SuperMetroid_Core_Progression_GameTimeState(visitor);
	}

	void IStateGraphNode.Describe(IStateGraphRegistry registry) => __StateRegister(registry);

	internal static void __StateRegister(IStateGraphRegistry registry)
	{
		if (!registry.Begin(typeof(GameTimeState))) return;
		registry.Node(new StateGraphName("SuperMetroid.Core.Progression.GameTimeState"),
			(IStateGraphWriter writer, GameTimeState value) =>
				value.__StateWriteRestoreOrder_SuperMetroid_Core_Progression_GameTimeState(writer),
			(IStateGraphReader reader) => new GameTimeState(reader, default),
			(GameTimeState value, IStateGraphVisitor visitor) => value.__StateVisit_SuperMetroid_Core_Progression_GameTimeState(visitor),
			null);
	}

	static readonly StateGraphField __StateField_SuperMetroid_Core_Progression_GameTimeState_0 =
		new StateGraphField("SuperMetroid.Core.Progression.GameTimeState", "Reading");
}
