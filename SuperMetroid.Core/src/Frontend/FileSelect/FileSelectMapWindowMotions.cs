/*
 * Maps each area of Zebes to the window motion for its map reveal on file select. The lookup table
 * is built on first use and reused afterward.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend.FileSelect;

internal static partial class FileSelectMapWindowMotions
{
    /// <summary>
    /// Stays null until Motions is first read, then holds the built table for later calls.
    /// </summary>
    private static IdentityTable<ZebesArea, FileSelectMapWindowMotion>? motions;

    /// <summary>
    /// Covers six areas, each taking its reveal motion from FileSelectMapDefinitions.
    /// </summary>
    private static IdentityTable<ZebesArea, FileSelectMapWindowMotion> Motions =>
        motions ??= new IdentityTable<ZebesArea, FileSelectMapWindowMotion>(
            new Dictionary<ZebesArea, FileSelectMapWindowMotion>
            {
                [ZebesArea.Crateria] = FileSelectMapDefinitions.CrateriaReveal,
                [ZebesArea.Brinstar] = FileSelectMapDefinitions.BrinstarReveal,
                [ZebesArea.Norfair] = FileSelectMapDefinitions.NorfairReveal,
                [ZebesArea.WreckedShip] = FileSelectMapDefinitions.WreckedShipReveal,
                [ZebesArea.Maridia] = FileSelectMapDefinitions.MaridiaReveal,
                [ZebesArea.Tourian] = FileSelectMapDefinitions.TourianReveal,
            });

    public static FileSelectMapWindowMotion Get(ZebesArea area)
    {
        // The first call here triggers building the table.
        return Motions[area];
    }
}
