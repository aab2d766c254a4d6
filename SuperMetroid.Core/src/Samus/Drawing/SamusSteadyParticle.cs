namespace SuperMetroid.Core.Samus.Drawing;

using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;


/// <summary>A particle that keeps its kind over its whole life, and only drifts.</summary>
/// <param name="Kind">The sprite the particle draws.</param>
/// <param name="Drift">The offset it has drifted from where it was born.</param>
internal sealed partial record SamusSteadyParticle(SamusParticleKind Kind, Offset16<RoomPixels> Drift) : IStateGraphNode;
