using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Shutters;

[StateGraph]
public abstract partial record GrowingShutterWait
{
	public sealed partial record Timer(int Updates) : GrowingShutterWait;

	public sealed partial record SamusNear(int Distance) : GrowingShutterWait;
}
