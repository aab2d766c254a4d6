using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Hud;

namespace SuperMetroid.Core.Gameplay;

/// <summary>
/// What the gameplay display has latched, carrying the HUD it shows.
/// </summary>
[StateGraph(ReferencingAssemblies = [typeof(GameplayDisplayState)])]
public abstract partial record GameplayDisplayLatch([property: StateGraphArgument] ShownHud Hud);
