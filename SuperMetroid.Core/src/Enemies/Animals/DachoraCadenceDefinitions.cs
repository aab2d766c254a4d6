
namespace SuperMetroid.Core.Enemies.Animals;

/// Dachora update-cadence definitions.
internal static partial class DachoraCadenceDefinitions
{
    /// Echoes update on alternating ticks.
    internal static readonly UpdateAlternation EchoOddUpdate = new UpdateAlternation(1);
}
