/*
 * Holds fixed, read-only SNES addresses for the loadable audio images: the SPC engine first, then
 * one music data set per field. Each address pairs a bank byte with a 16-bit offset. Each is built
 * once when the type initializes, so all callers share the same values.
 */
using System.Collections.Immutable;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>Canonical physical SNES addresses used to upload one loaded audio image.</summary>
public static partial class AudioUploadSourceDefinitions
{
    /// <summary>Canonical SPC engine image.</summary>
    public static readonly SnesAddress SpcEngine = new(0xCF, 0x8000);
    /// <summary>Title-sequence music data.</summary>
    public static readonly SnesAddress TitleSequence = new(0xD0, 0xE20D);
    /// <summary>
    /// Field order follows the addresses. Read as bank then offset, each entry is strictly higher
    /// than the one above it, from CF:8000 up to DE:81C1.
    /// </summary>
    public static readonly SnesAddress EmptyCrateria = new(0xD1, 0xB62A);
    public static readonly SnesAddress LowerCrateria = new(0xD2, 0x88CA);
    /// <summary>
    /// A bank can hold two images, as D2 does here: this one at D2:D9B6 lies above LowerCrateria at
    /// D2:88CA.
    /// </summary>
    public static readonly SnesAddress UpperCrateria = new(0xD2, 0xD9B6);
    public static readonly SnesAddress GreenBrinstar = new(0xD3, 0x933C);
    public static readonly SnesAddress RedBrinstar = new(0xD3, 0xE812);
    public static readonly SnesAddress UpperNorfair = new(0xD4, 0xB86C);
    public static readonly SnesAddress LowerNorfair = new(0xD4, 0xF420);
    public static readonly SnesAddress Maridia = new(0xD5, 0xC844);
    public static readonly SnesAddress Tourian = new(0xD6, 0x98B7);
    public static readonly SnesAddress MotherBrain = new(0xD6, 0xEF9D);
    public static readonly SnesAddress BossFight1 = new(0xD7, 0xBF73);
    public static readonly SnesAddress BossFight2 = new(0xD8, 0x99B2);
    public static readonly SnesAddress MiniBossFight = new(0xD8, 0xEA8B);
    public static readonly SnesAddress Ceres = new(0xD9, 0xB67B);
    public static readonly SnesAddress WreckedShip = new(0xD9, 0xF5DD);
    public static readonly SnesAddress ZebesExplosion = new(0xDA, 0xB650);
    public static readonly SnesAddress Intro = new(0xDA, 0xD63B);
    public static readonly SnesAddress Death = new(0xDB, 0xA40F);
    public static readonly SnesAddress Credits = new(0xDB, 0xDF4F);
    public static readonly SnesAddress LastMetroidInCaptivity = new(0xDC, 0xAF6C);
    public static readonly SnesAddress GalaxyAtPeace = new(0xDC, 0xFAC7);
    public static readonly SnesAddress BabyMetroidBossFight2 = new(0xDD, 0xB104);
    /// <summary>
    /// Every offset in the table, including this last one at 0x81C1, lies at or above 0x8000, in
    /// the upper half of its bank.
    /// </summary>
    public static readonly SnesAddress SamusThemeUpperCrateria = new(0xDE, 0x81C1);
}
