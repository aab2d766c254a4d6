/*
 * Declares two shared static UpdateAlternation instances, CrackHidden and DebrisAtOwnColumn, each
 * constructed with 1.
 */
namespace SuperMetroid.Core.Enemies.NoobTube;

[StateGraph]
internal static partial class NoobTubeCadenceDefinitions
{
    internal static readonly UpdateAlternation CrackHidden = new(1);
    internal static readonly UpdateAlternation DebrisAtOwnColumn = new(1);
}
