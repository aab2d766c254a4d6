/*
 * Lets callers write value.NotNull(), forwarding to Ensure.NotNull with the caller's argument text
 * captured as the name.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace SuperMetroid.Core;

/// <summary>The <c>value.NotNull()</c> form of <see cref="Ensure.NotNull"/>.</summary>
public static class EnsureExtensions
{
    public static T NotNull<T>([NotNull] this T? value, [CallerArgumentExpression(nameof(value))] string? name = null) =>
        Ensure.NotNull(value, name);
}
