/*
 * Presents one encounter look as an appearance input, identified by a token built from the
 * encounter's installed artwork key and the look name.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.Core.Rooms.Artwork;

public sealed partial record EncounterLookAppearance : AppearanceInput, IStateGraphNode
{
    public EncounterLookAppearance(EncounterLook Look)
    {
        this.Look = Look;
        Token = "look " + EncounterArtworkKeys.Installed.Of(Look.Encounter) + " " + Look.Name;
    }

    public EncounterLook Look { get; }

    public override string Token { get; }

    /// <summary>
    /// Reports only two values: "shown" when the view's encounters show this look, otherwise "-".
    /// </summary>
    internal override string ValueIn(RoomAppearanceView appearance) => appearance.Encounters.Shows(Look) ? "shown" : "-";

    public void Deconstruct(out EncounterLook Look) => Look = this.Look;
}
