namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>PLMs $B52F, $B565, $B584, and $B5C2: one altitude from logged heights.</summary>
abstract partial class DraygonSwoopStep(DraygonPhase phase, DraygonSwoopPath path) : DraygonPhaseStep(phase)
{
   /// <summary>
   /// One path serves both descent and climb, read with opposite countdown indexing.
   /// </summary>
   internal DraygonSwoopPath Path { get; } = path;
}
