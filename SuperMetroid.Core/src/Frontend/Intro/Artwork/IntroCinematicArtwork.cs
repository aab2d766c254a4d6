/*
 * Holds the intro cinematic's artwork as one backdrop color plus the Ceres flight and Ceres
 * destruction artwork. Everything is set once in the constructor and then read-only. The internal
 * constructor means only this assembly can build instances.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;

namespace SuperMetroid.Core.Frontend.Intro.Artwork;

public sealed partial class IntroCinematicArtwork : IStateGraphNode
{
    internal
    IntroCinematicArtwork (
        RgbColor                backdrop         ,
        CeresFlightArtwork      ceresFlight      ,
        CeresDestructionArtwork ceresDestruction )
    {
        Backdrop            =                               backdrop  ;
        // The two artwork references pass through Ensure.NotNull, but the backdrop is stored as
        // given.
        CeresFlight         = Ensure.NotNull ( ceresFlight        , nameof ( ceresFlight        ));
        CeresDestruction    = Ensure.NotNull ( ceresDestruction   , nameof ( ceresDestruction   ));
    }

    public RgbColor                 Backdrop            { get; }
    public CeresFlightArtwork       CeresFlight         { get; }
    public CeresDestructionArtwork  CeresDestruction    { get; }
}
