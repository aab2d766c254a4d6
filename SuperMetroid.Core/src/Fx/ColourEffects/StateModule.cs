using System.Collections.Immutable;

namespace SuperMetroid.Core.Fx.ColourEffects;

/// <summary>Sets built over the values of an enum.</summary>
internal static class StateModule
{
    /// <summary>Every value that <typeparamref name="T"/> declares, as a set.</summary>
    internal static ImmutableHashSet<T> EnumValues<T>() where T : struct, Enum =>
        ImmutableHashSet.CreateRange(Enum.GetValues<T>());
}
