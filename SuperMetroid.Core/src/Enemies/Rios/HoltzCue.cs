using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace SuperMetroid.Core.Enemies.Rios;

[StateGraph]
internal readonly partial record struct HoltzCue(HoltzCueKind Kind);
