/*
 * Declares a fixed table of background-loading scripts. Each LibraryBackgroundProgram pairs a
 * LibraryBackgroundDefinitions entry with an ordered list of LibraryBackgroundInstruction steps.
 * The steps pass data to each other only through staging sources. A Decompress fills
 * TilemapStaging and the Transfers after it copy that staging into background pages. The boss
 * scripts instead copy an EnemyTilemapStaging that no step here fills, and the sky scripts choose
 * their copy by entry door. Nothing here runs a step; the code only describes the sequences,
 * gathers the 67 scripts in declaration order into the public All list, and records the class with
 * a state graph registry through __StateRegister.
 */
namespace SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.Core;

using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.Doors;

/// <summary>
/// Every script is an immutable property built once, when the type is first initialized. Each step
/// list is a fixed collection expression, and nothing here changes it afterwards. A script pairs a
/// LibraryBackgroundDefinitions entry with its steps. That entry is not always unique: BossBody and
/// Cleared are each shared by several scripts.
/// </summary>
public static partial class LibraryBackgroundProgramDefinitions
{
    /// <summary>
    /// Records this class with the state graph registry. When Begin returns false, the method
    /// returns straight away, so neither the name nor the sequence element type is recorded on that
    /// call. Calling this more than once therefore records nothing further once Begin starts
    /// refusing.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Begin receives the class type before anything else, and its answer gates the two calls
        // after it. The same typeof expression goes to Begin and to Name, so both calls refer to
        // one type. Begin, Name and Sequence run in that order only on the path that gets past
        // this check.
        if (!__registry.Begin(typeof(LibraryBackgroundProgramDefinitions)))
            return;

        // The name is a string literal, not built from the type. Renaming the class or moving it
        // to another namespace leaves this text unchanged, so it has to be edited by hand to keep
        // matching. The second argument is an empty collection.
        __registry.Name(typeof(LibraryBackgroundProgramDefinitions), new StateGraphName("SuperMetroid.AssetExtraction.Rooms.LibraryBackgroundProgramDefinitions", []));
        // Registers LibraryBackgroundProgram as the element type. It is reached only after Begin
        // has succeeded and the name has been recorded.
        __registry.Sequence<LibraryBackgroundProgram>();
    }

    /// <summary>
    /// This sky script has no unconditional step: every transfer is tied to one entry door, so
    /// which sky lands on the screen pages depends on how the room was entered. Every step moves
    /// 0x800 (2048) units. The door from CrateriaPowerBombs writes Sky(1) to the second page, and
    /// all the other doors write to the first page. The sky index is chosen per door, and two doors
    /// share Sky(2) and two share Sky(4). The demo entry comes from DoorDefinitions rather than
    /// CrateriaDoorDefinitions. Adding a door that enters this room means adding a step here.
    /// Otherwise no sky transfer in this script is tied to that door.
    /// </summary>
    internal static LibraryBackgroundProgram ScrollingSkyLandingSite { get; } = new(
        background: LibraryBackgroundDefinitions.ScrollingSkyLandingSite,
        instructions:
        [
            new LibraryBackgroundInstruction.TransferForDoor(
                CrateriaDoorDefinitions.GauntletEntranceToLandingSite,
                LibraryBackgroundSource.Sky(2), LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.TransferForDoor(
                CrateriaDoorDefinitions.ParlorToLandingSite,
                LibraryBackgroundSource.Sky(4), LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.TransferForDoor(
                CrateriaDoorDefinitions.CrateriaPowerBombsToLandingSite,
                LibraryBackgroundSource.Sky(1), LibraryBackgroundDestination.BackgroundSecondPage, 0x800),
            new LibraryBackgroundInstruction.TransferForDoor(
                CrateriaDoorDefinitions.CrateriaTubeToLandingSite,
                LibraryBackgroundSource.Sky(4), LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.TransferForDoor(
                CrateriaDoorDefinitions.LandingSiteLandingCutscene,
                LibraryBackgroundSource.Sky(0), LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.TransferForDoor(
                DoorDefinitions.LandingSiteDemoEntry,
                LibraryBackgroundSource.Sky(2), LibraryBackgroundDestination.BackgroundFirstPage, 0x800)
        ]);

    /// <summary>
    /// Two of the six doors, from the Bowling Alley and from Gravity Suit, send their sky to the
    /// second page, and the rest go to the first. Sky(5) serves two doors. Every step moves 0x800
    /// units.
    /// </summary>
    internal static LibraryBackgroundProgram ScrollingSkyWestOcean { get; } = new(
        background: LibraryBackgroundDefinitions.ScrollingSkyWestOcean,
        instructions:
        [
            new LibraryBackgroundInstruction.TransferForDoor(
                CrateriaDoorDefinitions.BowlingAlleyPathToWestOcean,
                LibraryBackgroundSource.Sky(2), LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.TransferForDoor(
                CrateriaDoorDefinitions.MoatToWestOcean,
                LibraryBackgroundSource.Sky(5), LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.TransferForDoor(
                WreckedShipDoorDefinitions.BowlingAlleyToWestOcean,
                LibraryBackgroundSource.Sky(1), LibraryBackgroundDestination.BackgroundSecondPage, 0x800),
            new LibraryBackgroundInstruction.TransferForDoor(
                WreckedShipDoorDefinitions.WreckedShipEntranceToWestOcean,
                LibraryBackgroundSource.Sky(5), LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.TransferForDoor(
                WreckedShipDoorDefinitions.AtticToWestOcean,
                LibraryBackgroundSource.Sky(0), LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.TransferForDoor(
                WreckedShipDoorDefinitions.GravitySuitToWestOcean,
                LibraryBackgroundSource.Sky(3), LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Both doors load the same Sky(5) into the first page. The steps are still per door, so a
    /// third door into this room needs its own step.
    /// </summary>
    internal static LibraryBackgroundProgram ScrollingSkyEastOcean { get; } = new(
        background: LibraryBackgroundDefinitions.ScrollingSkyEastOcean,
        instructions:
        [
            new LibraryBackgroundInstruction.TransferForDoor(
                CrateriaDoorDefinitions.ForgottenHighwayKagosToEastOcean,
                LibraryBackgroundSource.Sky(5), LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.TransferForDoor(
                WreckedShipDoorDefinitions.ElectricDeathToEastOcean,
                LibraryBackgroundSource.Sky(5), LibraryBackgroundDestination.BackgroundFirstPage, 0x800)
        ]);

    /// <summary>
    /// This is the only sky script with an unconditional Transfer. It copies Sky(2) into the first
    /// page whatever door was used, so it needs no change when doors are added.
    /// </summary>
    internal static LibraryBackgroundProgram ScrollingSkyPreBowling { get; } = new(
        background: LibraryBackgroundDefinitions.ScrollingSkyPreBowling,
        instructions:
        [
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.Sky(2), LibraryBackgroundDestination.BackgroundFirstPage, 0x800)
        ]);

    /// <summary>
    /// Step order matters. Each Decompress writes into TilemapStaging and the Transfer right after
    /// it reads from there. The second Decompress overwrites staging, so the upper tilemap must be
    /// transferred before the lower one is unpacked. If both decompresses were moved to the front,
    /// both transfers would copy the lower tilemap. The upper half goes to KraidBackgroundPages and
    /// the lower half to BackgroundFirstPage, each 0x1000 (4096) units. The HUD character copy
    /// comes first and does not touch staging.
    /// </summary>
    internal static LibraryBackgroundProgram KraidAlive { get; } = new(
        background: LibraryBackgroundDefinitions.KraidAlive,
        instructions:
        [
            new LibraryBackgroundInstruction.TransferForKraid(
                LibraryBackgroundSource.HudCharacters, LibraryBackgroundDestination.KraidLayer3Characters, 0x1000),
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.BrinstarKraidUpper)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.KraidBackgroundPages, 0x1000),
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.BrinstarKraidLower)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x1000)
        ]);

    /// <summary>
    /// The definition here is the shared Cleared one, not a Kraid-specific definition, although the
    /// steps are Kraid-specific. It keeps the same 0x1000 HUD character copy into the Kraid layer 3
    /// characters as KraidAlive. In place of the two tilemap loads it uses the Kraid variant of the
    /// layer clear. Nothing is decompressed, so TilemapStaging is neither written nor read.
    /// </summary>
    internal static LibraryBackgroundProgram KraidDead { get; } = new(
        background: LibraryBackgroundDefinitions.Cleared,
        instructions:
        [
            new LibraryBackgroundInstruction.TransferForKraid(
                LibraryBackgroundSource.HudCharacters, LibraryBackgroundDestination.KraidLayer3Characters, 0x1000),
            new LibraryBackgroundInstruction.ClearBg2ForKraid()
        ]);

    /// <summary>
    /// No step in this script writes EnemyTilemapStaging, so it must already hold the boss tilemap
    /// when the single 0x1000 transfer runs. Only the first background page is written, and the
    /// second page is left as it was.
    /// </summary>
    internal static LibraryBackgroundProgram CrocomireDefault { get; } = new(
        background: LibraryBackgroundDefinitions.BossBody,
        instructions:
        [
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.EnemyTilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x1000)
        ]);

    /// <summary>
    /// Identical steps and definition to CrocomireDefault. They are still two separate objects, and
    /// both appear in All.
    /// </summary>
    internal static LibraryBackgroundProgram CrocomireWhenAreaMiniBossDead { get; } = new(
        background: LibraryBackgroundDefinitions.BossBody,
        instructions:
        [
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.EnemyTilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x1000)
        ]);

    /// <summary>
    /// This is the common shape for most scripts below. One Decompress fills TilemapStaging, then
    /// two Transfers read it with the same source and the same size into the first and second
    /// background pages. The Decompress must stay first because both transfers read staging. Worked
    /// numbers: two 0x800 transfers move 2 × 2048 = 4096 units in total, the same amount that the
    /// single-page scripts send with one 0x1000 transfer. Scripts of this shape differ only in the
    /// definition and the tilemap they name.
    /// </summary>
    internal static LibraryBackgroundProgram CrateriaVerticalPatternRocks { get; } = new(
        background: LibraryBackgroundDefinitions.CrateriaVerticalPatternRocks,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.CrateriaVerticalPatternRocks)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Sits at index 9 of All, right after its vertical counterpart at index 8, and has the same
    /// three-step shape with its own tilemap member. The definition and the tilemap share the name
    /// CrateriaHorizontalPatternRocks, but they are separate members of separate types. Renaming
    /// one leaves the other as it is, so both must be edited together.
    /// </summary>
    internal static LibraryBackgroundProgram CrateriaHorizontalPatternRocks { get; } = new(
        background: LibraryBackgroundDefinitions.CrateriaHorizontalPatternRocks,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.CrateriaHorizontalPatternRocks)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 10 in All. The Decompress names RoomBackgroundTilemap.CrateriaRocks, a different
    /// member from the CrateriaPurpleRocks used just below; the two scripts differ only in that
    /// member and the matching definition. Pointing the Decompress at the wrong member would still
    /// compile and would pair this definition with another tilemap, since nothing in this file
    /// checks the pairing.
    /// </summary>
    internal static LibraryBackgroundProgram CrateriaRocks { get; } = new(
        background: LibraryBackgroundDefinitions.CrateriaRocks,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.CrateriaRocks)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 11 in All. Both Transfers read TilemapStaging, and no step between them writes it. The
    /// first and second pages therefore each receive 0x800 units copied from the same decompressed
    /// CrateriaPurpleRocks tilemap. Removing the second Transfer would not give the single-page
    /// kind of script, because those use one 0x1000 copy rather than 0x800.
    /// </summary>
    internal static LibraryBackgroundProgram CrateriaPurpleRocks { get; } = new(
        background: LibraryBackgroundDefinitions.CrateriaPurpleRocks,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.CrateriaPurpleRocks)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 12 in All. CrateriaBrickRoomWallArtDark and CrateriaBrickRoomWallArt at index 14 are
    /// two distinct scripts with distinct definitions and tilemap members. CrateriaMechanical sits
    /// between them in both the declarations and All, so the list order does not group scripts by
    /// name. Any code that finds a script by its position in All depends on this exact order.
    /// </summary>
    internal static LibraryBackgroundProgram CrateriaBrickRoomWallArtDark { get; } = new(
        background: LibraryBackgroundDefinitions.CrateriaBrickRoomWallArtDark,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.CrateriaBrickRoomWallArtDark)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 13 in All. The step list is a collection expression passed to the constructor, so the
    /// steps keep the order written: the Decompress at position 0, then the first-page and
    /// second-page Transfers at positions 1 and 2. Inserting a step that writes TilemapStaging
    /// between positions 0 and 2 would change what the later Transfer copies.
    /// </summary>
    internal static LibraryBackgroundProgram CrateriaMechanical { get; } = new(
        background: LibraryBackgroundDefinitions.CrateriaMechanical,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.CrateriaMechanical)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 14 in All. Compared with CrateriaBrickRoomWallArtDark two entries up, only the
    /// definition and the CompressedTilemap member differ; the sources, destinations and 0x800
    /// sizes are the same. The two scripts are written out separately, so a change to one, such as
    /// a new size, is not carried over to the other.
    /// </summary>
    internal static LibraryBackgroundProgram CrateriaBrickRoomWallArt { get; } = new(
        background: LibraryBackgroundDefinitions.CrateriaBrickRoomWallArt,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.CrateriaBrickRoomWallArt)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 15 in All. The name CrateriaElevator appears three times: as the property, the
    /// definition and the tilemap member. The string registered in __StateRegister names only the
    /// class and no script, so renaming this property leaves that registration alone. All, however,
    /// refers to the property and must name it again after a rename.
    /// </summary>
    internal static LibraryBackgroundProgram CrateriaElevator { get; } = new(
        background: LibraryBackgroundDefinitions.CrateriaElevator,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.CrateriaElevator)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 16 in All, and the last Crateria-named script; the Brinstar-named scripts begin with
    /// the next declaration. All nine Crateria-named scripts, at indexes 8 to 16, use the two-page
    /// 0x800 shape. Across the nine they move 9 × 4096 = 36864 units.
    /// </summary>
    internal static LibraryBackgroundProgram CrateriaBrickRoom { get; } = new(
        background: LibraryBackgroundDefinitions.CrateriaBrickRoom,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.CrateriaBrickRoom)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 17 in All, and the first of the Brinstar-named run. Its Decompress wraps the tilemap
    /// member in a newly built LibraryBackgroundSource.CompressedTilemap, created per script. The
    /// Transfers instead name TilemapStaging as a static member, the same staging source that every
    /// two-page script reads.
    /// </summary>
    internal static LibraryBackgroundProgram BrinstarVerticalGlowPatches { get; } = new(
        background: LibraryBackgroundDefinitions.BrinstarVerticalGlowPatches,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.BrinstarVerticalGlowPatches)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 18 in All. Its steps carry no door condition, unlike the TransferForDoor steps of the
    /// sky scripts, so the same tilemap goes to both pages whichever door is used. A door-specific
    /// load here would need TransferForDoor steps in place of the plain Transfers.
    /// </summary>
    internal static LibraryBackgroundProgram BrinstarHorizontalGlowPatches { get; } = new(
        background: LibraryBackgroundDefinitions.BrinstarHorizontalGlowPatches,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.BrinstarHorizontalGlowPatches)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 19 in All, and the first of three horizontal-pattern scripts named Large, Medium and
    /// Thin at indexes 19 to 21. Each of the three decompresses its own tilemap member of the same
    /// name and sends it to both pages, 0x800 units per page.
    /// </summary>
    internal static LibraryBackgroundProgram BrinstarLargeHorizontalPattern { get; } = new(
        background: LibraryBackgroundDefinitions.BrinstarLargeHorizontalPattern,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.BrinstarLargeHorizontalPattern)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 20 in All. The two Transfers name the same source and size and differ only in
    /// destination: BackgroundFirstPage, then BackgroundSecondPage. If both destinations were set
    /// to the first page, no step would write the second page, as in the single-page scripts such
    /// as MaridiaBrownWall.
    /// </summary>
    internal static LibraryBackgroundProgram BrinstarMediumHorizontalPattern { get; } = new(
        background: LibraryBackgroundDefinitions.BrinstarMediumHorizontalPattern,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.BrinstarMediumHorizontalPattern)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 21 in All, and the last of the Large, Medium and Thin group. The source here is
    /// TilemapStaging, not EnemyTilemapStaging. The Decompress above the Transfers fills the source
    /// they read, which sets this shape apart from the boss scripts that copy a staging area no
    /// step here writes.
    /// </summary>
    internal static LibraryBackgroundProgram BrinstarThinHorizontalPattern { get; } = new(
        background: LibraryBackgroundDefinitions.BrinstarThinHorizontalPattern,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.BrinstarThinHorizontalPattern)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 22 in All. The tilemap member BrinstarSmallPattern is separate from
    /// BrinstarSmallPatternVariety, which BrinstarVariedSmallPattern uses two scripts below. The
    /// similar names do not make them share data, and each script decompresses only its own member.
    /// </summary>
    internal static LibraryBackgroundProgram BrinstarSmallPattern { get; } = new(
        background: LibraryBackgroundDefinitions.BrinstarSmallPattern,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.BrinstarSmallPattern)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 23 in All. Like every two-page script, its step list has exactly three entries. The
    /// 0x800 first-page copy and the 0x800 second-page copy add up to 0x1000 units, the same amount
    /// as the single first-page copy in TourianStatues further down, but split across two
    /// destinations.
    /// </summary>
    internal static LibraryBackgroundProgram BrinstarSpheresPattern { get; } = new(
        background: LibraryBackgroundDefinitions.BrinstarSpheresPattern,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.BrinstarSpheresPattern)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// The tilemap enum member is BrinstarSmallPatternVariety, with a different word order from the
    /// property and the definition. Renaming one side does not rename the other.
    /// </summary>
    internal static LibraryBackgroundProgram BrinstarVariedSmallPattern { get; } = new(
        background: LibraryBackgroundDefinitions.BrinstarVariedSmallPattern,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.BrinstarSmallPatternVariety)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 25 in All, and the last script before TourianStatues. TourianStatues breaks up the run
    /// of Brinstar-named scripts in both the declarations and All. Code that expects the Brinstar
    /// entries of All to be contiguous would find TourianStatues at index 26, between
    /// BrinstarDarkPattern and BrinstarWideVerticalTowerBrick.
    /// </summary>
    internal static LibraryBackgroundProgram BrinstarDarkPattern { get; } = new(
        background: LibraryBackgroundDefinitions.BrinstarDarkPattern,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.BrinstarDarkPattern)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// The tilemap fills the first page with one 0x1000 transfer instead of splitting across two
    /// pages. A second, separate copy moves 0x600 (1536) units of statue ghost characters into
    /// sprite character memory. That copy reads its own source rather than staging, and it is the
    /// only step in this file whose destination is sprite characters.
    /// </summary>
    internal static LibraryBackgroundProgram TourianStatues { get; } = new(
        background: LibraryBackgroundDefinitions.TourianStatues,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.TourianStatues)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x1000),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TourianStatueGhostCharacters,
                LibraryBackgroundDestination.StatueGhostSpriteCharacters, 0x600)
        ]);

    /// <summary>
    /// Index 27 in All, and the first of the tower-brick group that resumes the Brinstar run after
    /// TourianStatues. The narrow counterpart BrinstarNarrowVerticalTowerBrick comes two entries
    /// later, at index 29. Each names its own tilemap member, so they are independent scripts with
    /// the same three-step shape.
    /// </summary>
    internal static LibraryBackgroundProgram BrinstarWideVerticalTowerBrick { get; } = new(
        background: LibraryBackgroundDefinitions.BrinstarWideVerticalTowerBrick,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.BrinstarWideVerticalTowerBrick)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 28 in All. The tilemap member BrinstarVerticalTower has no Brick suffix, and it is a
    /// different member from the BrinstarVerticalBrick used at index 30. Because the names are
    /// close, a mixed-up member would compile without complaint while pairing this definition with
    /// the other tilemap.
    /// </summary>
    internal static LibraryBackgroundProgram BrinstarVerticalTower { get; } = new(
        background: LibraryBackgroundDefinitions.BrinstarVerticalTower,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.BrinstarVerticalTower)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 29 in All. Three scripts decompress tilemap members whose names begin with
    /// BrinstarNarrowVerticalTowerBrick: this one, the Vines one at index 33, and
    /// StatuesHallwayGreyTowerBrick at index 34, which uses the Grey member. Only this one and the
    /// Vines one use the two-page 0x800 split; the Grey one writes a single 0x1000 page.
    /// </summary>
    internal static LibraryBackgroundProgram BrinstarNarrowVerticalTowerBrick { get; } = new(
        background: LibraryBackgroundDefinitions.BrinstarNarrowVerticalTowerBrick,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.BrinstarNarrowVerticalTowerBrick)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 30 in All. The property, the definition and the tilemap member all read
    /// BrinstarVerticalBrick. The property and All are get-only with initializers, so every read of
    /// either returns this same program instance with its same three step objects. Any code holding
    /// a reference therefore shares one program.
    /// </summary>
    internal static LibraryBackgroundProgram BrinstarVerticalBrick { get; } = new(
        background: LibraryBackgroundDefinitions.BrinstarVerticalBrick,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.BrinstarVerticalBrick)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 31 in All, declared before BrinstarMechanicalRoom at index 32. The line break inside
    /// the Decompress argument changes nothing. It is still a single CompressedTilemap wrapping the
    /// BrinstarMechanicalRoomSpikeFloor member, and the script still has three steps.
    /// </summary>
    internal static LibraryBackgroundProgram BrinstarMechanicalRoomSpikeFloor { get; } = new(
        background: LibraryBackgroundDefinitions.BrinstarMechanicalRoomSpikeFloor,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(
                    RoomBackgroundTilemap.BrinstarMechanicalRoomSpikeFloor)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 32 in All. It differs from the SpikeFloor script just above only in the definition and
    /// the tilemap member. The two destinations and the 0x800 size per page are identical, so
    /// changing the page layout of one means editing both by hand.
    /// </summary>
    internal static LibraryBackgroundProgram BrinstarMechanicalRoom { get; } = new(
        background: LibraryBackgroundDefinitions.BrinstarMechanicalRoom,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.BrinstarMechanicalRoom)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 33 in All. It decompresses the BrinstarNarrowVerticalTowerBrickVines member, a
    /// separate member from the plain one at index 29, and sends it to both pages at 0x800 each. It
    /// is the last two-page script before StatuesHallwayGreyTowerBrick, whose single 0x1000
    /// transfer leaves the second page unwritten.
    /// </summary>
    internal static LibraryBackgroundProgram BrinstarNarrowVerticalTowerBrickVines { get; } = new(
        background: LibraryBackgroundDefinitions.BrinstarNarrowVerticalTowerBrickVines,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(
                    RoomBackgroundTilemap.BrinstarNarrowVerticalTowerBrickVines)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// This script decompresses the Grey variant of the narrow Brinstar tower brick tilemap, though
    /// the property is named for the statues hallway. It writes only the first page, with one
    /// 0x1000 transfer.
    /// </summary>
    internal static LibraryBackgroundProgram StatuesHallwayGreyTowerBrick { get; } = new(
        background: LibraryBackgroundDefinitions.StatuesHallwayGreyTowerBrick,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(
                    RoomBackgroundTilemap.BrinstarNarrowVerticalTowerBrickGrey)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x1000)
        ]);

    /// <summary>
    /// Index 35 in All, and the last Brinstar-named script; the Norfair-named scripts follow from
    /// index 36. Of the 19 scripts at indexes 17 to 35, only TourianStatues and
    /// StatuesHallwayGreyTowerBrick depart from the two-page 0x800 shape.
    /// </summary>
    internal static LibraryBackgroundProgram BrinstarBlueGridBlocks { get; } = new(
        background: LibraryBackgroundDefinitions.BrinstarBlueGridBlocks,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.BrinstarBlueGridBlocks)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 36 in All, and the first of eleven Norfair-named scripts running to index 46, each of
    /// them in the two-page shape. This script and NorfairSmallPatternBrownPurple at index 37
    /// differ only by the Bright suffix, which appears on both the definition and the tilemap
    /// member.
    /// </summary>
    internal static LibraryBackgroundProgram NorfairSmallPatternBrownPurpleBright { get; } = new(
        background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurpleBright,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(
                    RoomBackgroundTilemap.NorfairSmallPatternBrownPurpleBright)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 37 in All. It names NorfairSmallPatternBrownPurple for both the definition and the
    /// tilemap, not the Bright member of the script above. Swapping the two members between these
    /// scripts would still compile and would pair each definition with the other's tilemap.
    /// </summary>
    internal static LibraryBackgroundProgram NorfairSmallPatternBrownPurple { get; } = new(
        background: LibraryBackgroundDefinitions.NorfairSmallPatternBrownPurple,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.NorfairSmallPatternBrownPurple)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 38 in All. Each Transfer writes its size as a 0x800 literal rather than a shared
    /// constant. Changing the per-page size for the Norfair scripts therefore means editing each of
    /// the 22 Transfer steps at indexes 36 to 46 one by one.
    /// </summary>
    internal static LibraryBackgroundProgram NorfairVerticalPatternBrick { get; } = new(
        background: LibraryBackgroundDefinitions.NorfairVerticalPatternBrick,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.NorfairVerticalPatternBrick)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 39 in All, and the first of five scripts whose names begin with NorfairCavern, at
    /// indexes 39 to 43. Each of the five decompresses the tilemap member of its own name, so no
    /// two of them decompress the same data.
    /// </summary>
    internal static LibraryBackgroundProgram NorfairCavernStalactites { get; } = new(
        background: LibraryBackgroundDefinitions.NorfairCavernStalactites,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.NorfairCavernStalactites)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 40 in All. NorfairCavernVertical and the NorfairCavernVerticalRuins used at index 42
    /// are separate enum members despite the shared start of their names. Each script decompresses
    /// only the member it names.
    /// </summary>
    internal static LibraryBackgroundProgram NorfairCavernVertical { get; } = new(
        background: LibraryBackgroundDefinitions.NorfairCavernVertical,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.NorfairCavernVertical)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 41 in All. The Horizontal and Vertical Ruins scripts at indexes 41 and 42 write the
    /// same two destinations in the same order, first page and then second page. Neither one writes
    /// KraidBackgroundPages or the sprite character destination that other scripts in this file
    /// use.
    /// </summary>
    internal static LibraryBackgroundProgram NorfairCavernHorizontalRuins { get; } = new(
        background: LibraryBackgroundDefinitions.NorfairCavernHorizontalRuins,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.NorfairCavernHorizontalRuins)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 42 in All. Its background argument is its own NorfairCavernVerticalRuins definition,
    /// not a shared one like BossBody or Cleared. That holds for every script in this file that
    /// decompresses a tilemap: each such script uses a definition no other script names.
    /// </summary>
    internal static LibraryBackgroundProgram NorfairCavernVerticalRuins { get; } = new(
        background: LibraryBackgroundDefinitions.NorfairCavernVerticalRuins,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.NorfairCavernVerticalRuins)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 43 in All, and the last of the NorfairCavern group. The property, the definition and
    /// the tilemap member all carry the name NorfairCavernRoomPillars. A search for that name
    /// therefore finds all three places that must agree.
    /// </summary>
    internal static LibraryBackgroundProgram NorfairCavernRoomPillars { get; } = new(
        background: LibraryBackgroundDefinitions.NorfairCavernRoomPillars,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.NorfairCavernRoomPillars)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 44 in All. Although it shares the word Statues with TourianStatues, it has no third
    /// step. It has three entries: one Decompress of NorfairRoomStatues and two 0x800 Transfers,
    /// with no character copy.
    /// </summary>
    internal static LibraryBackgroundProgram NorfairRoomStatues { get; } = new(
        background: LibraryBackgroundDefinitions.NorfairRoomStatues,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.NorfairRoomStatues)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 45 in All. The word Purple also appears in CrateriaPurpleRocks at index 11 and in the
    /// two BrownPurple Norfair scripts, but each names a different tilemap member. None of these
    /// scripts draws on another's compressed data.
    /// </summary>
    internal static LibraryBackgroundProgram NorfairPurplePatches { get; } = new(
        background: LibraryBackgroundDefinitions.NorfairPurplePatches,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.NorfairPurplePatches)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 46 in All, and the last Norfair-named script. The boss scripts PhantoonDefault and
    /// DraygonDefault come next. This script decompresses and then copies staging to two pages,
    /// while those two make a single copy from EnemyTilemapStaging and have no Decompress.
    /// </summary>
    internal static LibraryBackgroundProgram NorfairBubbles { get; } = new(
        background: LibraryBackgroundDefinitions.NorfairBubbles,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.NorfairBubbles)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Same shape as the Crocomire scripts: one 0x1000 copy from EnemyTilemapStaging, which no step
    /// here fills, into the first page only.
    /// </summary>
    internal static LibraryBackgroundProgram PhantoonDefault { get; } = new(
        background: LibraryBackgroundDefinitions.BossBody,
        instructions:
        [
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.EnemyTilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x1000)
        ]);

    /// <summary>
    /// Same steps as PhantoonDefault. Only the property differs.
    /// </summary>
    internal static LibraryBackgroundProgram DraygonDefault { get; } = new(
        background: LibraryBackgroundDefinitions.BossBody,
        instructions:
        [
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.EnemyTilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x1000)
        ]);

    /// <summary>
    /// Shared by the Draygon and Phantoon rooms once the area boss is dead. It clears the layer
    /// with the plain ClearBg2 rather than the Kraid variant, and does no HUD character copy.
    /// </summary>
    internal static LibraryBackgroundProgram DraygonOrPhantoonWhenAreaBossDead { get; } = new(
        background: LibraryBackgroundDefinitions.Cleared,
        instructions:
        [
            new LibraryBackgroundInstruction.ClearBg2()
        ]);

    /// <summary>
    /// Index 50 in All, and the first of six WreckedShip-named scripts at indexes 50 to 55, all in
    /// the two-page shape. They follow DraygonOrPhantoonWhenAreaBossDead, which has a single
    /// ClearBg2 step, so the entries of All around index 49 change shape between neighbours.
    /// </summary>
    internal static LibraryBackgroundProgram WreckedShipEntranceHall { get; } = new(
        background: LibraryBackgroundDefinitions.WreckedShipEntranceHall,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.WreckedShipEntranceHall)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 51 in All. Each two-page script builds new LibraryBackgroundInstruction objects in its
    /// own collection expression. The three steps here are therefore not the same instances as
    /// those of the neighbouring WreckedShip scripts, even where their sources, destinations and
    /// sizes match.
    /// </summary>
    internal static LibraryBackgroundProgram WreckedShipColumnsTubes { get; } = new(
        background: LibraryBackgroundDefinitions.WreckedShipColumnsTubes,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.WreckedShipColumnsTubes)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 52 in All. The WreckedShipExperimentRoom definition and the tilemap of the same name
    /// are both reached by member access. A member missing from either type stops the build, but a
    /// member swapped for another existing one does not.
    /// </summary>
    internal static LibraryBackgroundProgram WreckedShipExperimentRoom { get; } = new(
        background: LibraryBackgroundDefinitions.WreckedShipExperimentRoom,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.WreckedShipExperimentRoom)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 53 in All, and the base of three PanelsVents scripts: this one, Horizontal at index 54
    /// and Vertical at index 55. Each decompresses its own tilemap member and otherwise has the
    /// same three steps.
    /// </summary>
    internal static LibraryBackgroundProgram WreckedShipPanelsVents { get; } = new(
        background: LibraryBackgroundDefinitions.WreckedShipPanelsVents,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.WreckedShipPanelsVents)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 54 in All. Only the definition and the tilemap member carry the Horizontal suffix.
    /// Both Transfers match those of the base PanelsVents script, with 0x800 units going to each of
    /// the two pages.
    /// </summary>
    internal static LibraryBackgroundProgram WreckedShipPanelsVentsHorizontal { get; } = new(
        background: LibraryBackgroundDefinitions.WreckedShipPanelsVentsHorizontal,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.WreckedShipPanelsVentsHorizontal)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 55 in All, and the last WreckedShip-named script. CeresElevator follows and shares the
    /// Cleared definition with KraidDead and DraygonOrPhantoonWhenAreaBossDead, while this script
    /// keeps its own WreckedShipPanelsVentsVertical definition.
    /// </summary>
    internal static LibraryBackgroundProgram WreckedShipPanelsVentsVertical { get; } = new(
        background: LibraryBackgroundDefinitions.WreckedShipPanelsVentsVertical,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.WreckedShipPanelsVentsVertical)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Same definition and single ClearBg2 step as DraygonOrPhantoonWhenAreaBossDead.
    /// </summary>
    internal static LibraryBackgroundProgram CeresElevator { get; } = new(
        background: LibraryBackgroundDefinitions.Cleared,
        instructions:
        [
            new LibraryBackgroundInstruction.ClearBg2()
        ]);

    /// <summary>
    /// This uses a single 0x1000 transfer into the first page instead of the 0x800 two-page split.
    /// The second page is not written.
    /// </summary>
    internal static LibraryBackgroundProgram MaridiaBrownWall { get; } = new(
        background: LibraryBackgroundDefinitions.MaridiaBrownWall,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.MaridiaBrownWall)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x1000)
        ]);

    /// <summary>
    /// Same single-page 0x1000 shape as MaridiaBrownWall.
    /// </summary>
    internal static LibraryBackgroundProgram MaridiaGreenWall { get; } = new(
        background: LibraryBackgroundDefinitions.MaridiaGreenWall,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.MaridiaGreenWall)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x1000)
        ]);

    /// <summary>
    /// Index 59 in All, and the first of seven Tourian-named scripts at indexes 59 to 65, all in
    /// the two-page shape. TourianStatues at index 26 is the only Tourian-named script outside this
    /// run. This script and TourianMechanicalRoomLetterbox differ only by the Letterbox suffix on
    /// the definition and the tilemap.
    /// </summary>
    internal static LibraryBackgroundProgram TourianMechanicalRoom { get; } = new(
        background: LibraryBackgroundDefinitions.TourianMechanicalRoom,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.TourianMechanicalRoom)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 60 in All. The Letterbox suffix shows only in the definition and the tilemap member.
    /// The step list still writes both pages at 0x800 each, the same amounts as
    /// TourianMechanicalRoom above.
    /// </summary>
    internal static LibraryBackgroundProgram TourianMechanicalRoomLetterbox { get; } = new(
        background: LibraryBackgroundDefinitions.TourianMechanicalRoomLetterbox,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.TourianMechanicalRoomLetterbox)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 61 in All. The Maridia scripts just before this run, at indexes 57 and 58, copy one
    /// 0x1000 block to the first page only. This script moves the same 0x1000 total as two 0x800
    /// blocks, one per page.
    /// </summary>
    internal static LibraryBackgroundProgram TourianVerticalStructures { get; } = new(
        background: LibraryBackgroundDefinitions.TourianVerticalStructures,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.TourianVerticalStructures)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 62 in All, and the first of four PipeRoom scripts at indexes 62 to 65. The four
    /// decompress four different tilemap members, named Letterbox, VerticalSeparation, the plain
    /// PipeRoom and Dark, and share only the step shape.
    /// </summary>
    internal static LibraryBackgroundProgram TourianPipeRoomLetterbox { get; } = new(
        background: LibraryBackgroundDefinitions.TourianPipeRoomLetterbox,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.TourianPipeRoomLetterbox)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 63 in All. The tilemap member name is wrapped onto its own line inside
    /// CompressedTilemap. This does not change the step: it is still one Decompress of
    /// TourianPipeRoomVerticalSeparation followed by the two 0x800 Transfers.
    /// </summary>
    internal static LibraryBackgroundProgram TourianPipeRoomVerticalSeparation { get; } = new(
        background: LibraryBackgroundDefinitions.TourianPipeRoomVerticalSeparation,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(
                    RoomBackgroundTilemap.TourianPipeRoomVerticalSeparation)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 64 in All. This plain PipeRoom script is declared after its Letterbox and
    /// VerticalSeparation variants but takes nothing from them. Its own Decompress fills
    /// TilemapStaging before either Transfer reads it, so it does not rely on what an earlier
    /// script left in staging.
    /// </summary>
    internal static LibraryBackgroundProgram TourianPipeRoom { get; } = new(
        background: LibraryBackgroundDefinitions.TourianPipeRoom,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.TourianPipeRoom)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Index 65 in All, and the second-to-last entry; CeresCapsuleHall at index 66 closes the list
    /// with the same shape. TourianPipeRoomDark and TourianPipeRoom name different definitions and
    /// different tilemap members, so the Dark script is a separate entry in All rather than an
    /// option on the other.
    /// </summary>
    internal static LibraryBackgroundProgram TourianPipeRoomDark { get; } = new(
        background: LibraryBackgroundDefinitions.TourianPipeRoomDark,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.TourianPipeRoomDark)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// This script decompresses the TourianStatueHall tilemap although its property and definition
    /// are named CeresCapsuleHall. It then uses the usual two-page 0x800 split.
    /// </summary>
    internal static LibraryBackgroundProgram CeresCapsuleHall { get; } = new(
        background: LibraryBackgroundDefinitions.CeresCapsuleHall,
        instructions:
        [
            new LibraryBackgroundInstruction.Decompress(
                new LibraryBackgroundSource.CompressedTilemap(RoomBackgroundTilemap.TourianStatueHall)),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundFirstPage, 0x800),
            new LibraryBackgroundInstruction.Transfer(
                LibraryBackgroundSource.TilemapStaging, LibraryBackgroundDestination.BackgroundSecondPage, 0x800)
        ]);

    /// <summary>
    /// Static auto-property initializers run in the order they are declared, so this list has to
    /// stay below every script it names. If it were moved above them, it would be built while those
    /// properties are still null and would hold null entries. The list keeps declaration order, not
    /// a sorted order. Nothing checks that a newly declared script has been added here. The script
    /// properties are internal, so code outside the assembly sees only what this list holds, and a
    /// script left out is invisible there.
    /// </summary>
    public static IReadOnlyList<LibraryBackgroundProgram> All { get; } =
    [
        ScrollingSkyLandingSite,
        ScrollingSkyWestOcean,
        ScrollingSkyEastOcean,
        ScrollingSkyPreBowling,
        KraidAlive,
        KraidDead,
        CrocomireDefault,
        CrocomireWhenAreaMiniBossDead,
        CrateriaVerticalPatternRocks,
        CrateriaHorizontalPatternRocks,
        CrateriaRocks,
        CrateriaPurpleRocks,
        CrateriaBrickRoomWallArtDark,
        CrateriaMechanical,
        CrateriaBrickRoomWallArt,
        CrateriaElevator,
        CrateriaBrickRoom,
        BrinstarVerticalGlowPatches,
        BrinstarHorizontalGlowPatches,
        BrinstarLargeHorizontalPattern,
        BrinstarMediumHorizontalPattern,
        BrinstarThinHorizontalPattern,
        BrinstarSmallPattern,
        BrinstarSpheresPattern,
        BrinstarVariedSmallPattern,
        BrinstarDarkPattern,
        TourianStatues,
        BrinstarWideVerticalTowerBrick,
        BrinstarVerticalTower,
        BrinstarNarrowVerticalTowerBrick,
        BrinstarVerticalBrick,
        BrinstarMechanicalRoomSpikeFloor,
        BrinstarMechanicalRoom,
        BrinstarNarrowVerticalTowerBrickVines,
        StatuesHallwayGreyTowerBrick,
        BrinstarBlueGridBlocks,
        NorfairSmallPatternBrownPurpleBright,
        NorfairSmallPatternBrownPurple,
        NorfairVerticalPatternBrick,
        NorfairCavernStalactites,
        NorfairCavernVertical,
        NorfairCavernHorizontalRuins,
        NorfairCavernVerticalRuins,
        NorfairCavernRoomPillars,
        NorfairRoomStatues,
        NorfairPurplePatches,
        NorfairBubbles,
        PhantoonDefault,
        DraygonDefault,
        DraygonOrPhantoonWhenAreaBossDead,
        WreckedShipEntranceHall,
        WreckedShipColumnsTubes,
        WreckedShipExperimentRoom,
        WreckedShipPanelsVents,
        WreckedShipPanelsVentsHorizontal,
        WreckedShipPanelsVentsVertical,
        CeresElevator,
        MaridiaBrownWall,
        MaridiaGreenWall,
        TourianMechanicalRoom,
        TourianMechanicalRoomLetterbox,
        TourianVerticalStructures,
        TourianPipeRoomLetterbox,
        TourianPipeRoomVerticalSeparation,
        TourianPipeRoom,
        TourianPipeRoomDark,
        CeresCapsuleHall
    ];
}
