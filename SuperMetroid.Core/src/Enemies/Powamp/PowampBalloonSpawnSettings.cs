/*
 * Adds a grapple travel distance to the shared Powamp spawn settings, which carry Contact.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Core.Enemies.Powamp;

internal sealed partial record PowampBalloonSpawnSettings : PowampSpawnSettings, IStateGraphNode
{
    public PowampBalloonSpawnSettings(
        int GrappleTravelDistance,
        PowampContact Contact)
        : base(Contact)
    {
        this.GrappleTravelDistance = GrappleTravelDistance;
    }

    public int GrappleTravelDistance { get; init; }

    /// <summary>
    /// Outputs follow the constructor's parameter order, so positional patterns read distance, then
    /// contact.
    /// </summary>
    public void Deconstruct(out int GrappleTravelDistance, out PowampContact Contact)
    {
        GrappleTravelDistance = this.GrappleTravelDistance;
        Contact = this.Contact;
    }
}
