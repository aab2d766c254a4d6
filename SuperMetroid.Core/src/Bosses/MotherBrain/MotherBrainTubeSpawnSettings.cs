using System.Text;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Spawn settings naming which Mother Brain tube piece a room enemy is.
/// </summary>
internal sealed partial record MotherBrainTubeSpawnSettings(MotherBrainTubePiece Piece) : EnemySpawnSettings
{
    protected override bool PrintMembers(StringBuilder builder)
    {
        // Adds a separator only when the base printed members. It returns true because Piece is
        // always printed.
        if (base.PrintMembers(builder)) builder.Append(", ");
        builder.Append("Piece = ");
        builder.Append(Piece.ToString());
        return true;
    }
}
