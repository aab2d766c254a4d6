/*
 * Holds an attract demo input and a disposable handle; a session counts as a demo only while input
 * is set.
 */
using SuperMetroid.Core.Gameplay;

namespace SuperMetroid.Core.Runtime.Attract;

sealed partial class AttractDemoSession : IAttractDemoState, IStateGraphNode
{
  internal AttractDemoInput? Input { get; set; }

  internal IDisposable? InputRestore { get; set; }

  public bool IsAttractDemo => Input is not null;
}
