using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Bosses.Kraid.Artwork;

// Shade keys for Kraid's pictures: one per health band, plus the hurt flash,
// the dying arm, the rocks and the backdrops.
public static partial class KraidShades
{
    /// <summary>
    /// The band must not be null, since it goes through Ensure.NotNull before Key is read. A band
    /// keyed "low" gives "kraid-health-low". Each call builds a new shade.
    /// </summary>
    public static PictureShade Health( KraidHealthBand band )
        => new( "kraid-health-" + Ensure.NotNull( band, nameof( band ) ).Key, 0 );

    internal static void __StateRegister( IStateGraphRegistry __registry )
    {
        if ( !__registry.Begin( typeof( global::SuperMetroid.Core.Bosses.Kraid.Artwork.KraidShades ) ) )
        {
            return;
        }

        __registry.Name( typeof( global::SuperMetroid.Core.Bosses.Kraid.Artwork.KraidShades ), new StateGraphName( "SuperMetroid.Core.Bosses.Kraid.Artwork.KraidShades", Array.Empty<Type>() ) );
    }


    /// <summary>
    /// Built once and shared, unlike Health, which builds a shade per call.
    /// </summary>
    public static PictureShade HurtFlash { get; } = new( "kraid-hurt-flash", 0 );


    // The dying arm's own recolor.
    public static PictureShade DeathArm { get; } = new( "kraid-death-arm", 0 );


    public static PictureShade Rocks { get; } = new( "kraid-rocks", 0 );


    public static PictureShade Backdrop { get; } = new( "kraid-backdrop", 0 );


    public static PictureShade BackdropBlack { get; } = new( "kraid-backdrop-black", 0 );
}
