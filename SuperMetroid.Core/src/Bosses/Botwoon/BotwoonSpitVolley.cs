using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>The globs one spit emits together: how many, the first one's offset, and the cooldown after.</summary>
[StateGraph]
internal readonly partial record struct BotwoonSpitVolley(
    int Count,
    int FirstOffsetSteps,
    int CooldownUpdates)
{
}
