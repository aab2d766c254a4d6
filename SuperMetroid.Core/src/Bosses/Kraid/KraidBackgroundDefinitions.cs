/*
 * Last fade-counter value at which the backdrop still steps.
 */
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Bosses.Kraid;

public static partial class KraidBackgroundDefinitions
{
	public const int BackdropFadeLastStep = 13;
}
