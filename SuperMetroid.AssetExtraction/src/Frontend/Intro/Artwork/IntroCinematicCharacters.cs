using SuperMetroid.AssetExtraction.Rooms.Artwork;
using SuperMetroid.AssetExtraction.Areas.Ceres;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

/// <summary>
/// Lists the character atlases used by the tracked opening and cinematic scenes.
/// </summary>
/// <param name="BackgroundCharacters">Character gfx for the intro background scene.</param>
/// <param name="IntroObjectCharacters">Character gfx for the character-select gunship, space pirates, and equipment shots.</param>
/// <param name="CinematicObjectCharacters">Character gfx for objects used by the cinematic scenes.</param>
/// <param name="ZebesRevealCharacters">Character gfx for the Zebes planet and planet flash.</param>
/// <param name="CeresFlight">Character gfx for the Ceres Ridley chase.</param>
public sealed partial record IntroCinematicCharacters(
    RoomCharacterAtlas BackgroundCharacters,
    RoomCharacterAtlas IntroObjectCharacters,
    RoomCharacterAtlas CinematicObjectCharacters,
    RoomCharacterAtlas ZebesRevealCharacters,
    CeresFlightCharacters CeresFlight
);
