/*
 * Collects the draws for bombed reveals, the Crateria escape passage, the old Tourian escape shaft
 * wall and the escape animal walls into one frame family. Each draw gets its known block shape and
 * a hand-written set of runs. The shared frame-image code uses that family to extract images from
 * the cartridge or load them back. VisualId gives each draw the stable name under which its frame
 * is stored.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

public static partial class RoomObjectRevealAndWallVisualFiles
{
 public const string VisualFileName = "reveals-and-walls.json";
 /// <summary>
 /// This and RescueWallFrames come before Family in the file, so they are set before Family's
 /// initializer can enumerate All.
 /// </summary>
 private static readonly IReadOnlyList<RoomObjectBombedRevealDraw> Reveals = Enum.GetValues<RoomObjectBombedRevealDraw>();
 private static readonly IReadOnlyList<EscapeAnimalDraw> RescueWallFrames = Enum.GetValues<EscapeAnimalDraw>();
 /// <summary>
 /// All is a lazy iterator, so shapes are looked up and missing ones throw only when DrawFamily or
 /// a later caller enumerates it.
 /// </summary>
 internal static RoomObjectFrameFamily<RoomObjectDraw> Family { get; } = RoomObjectFrameImageFiles.DrawFamily(VisualFileName, "Reveal/wall", All, VisualId);
 public static void Extract(
  ISnesAddressSpace bus,
  string directory)
 {
  RoomObjectFrameImageFiles.Extract(bus, directory, Family);
 }

 public static InstalledRoomObjectPictures Load(string directory)
 {
  return new InstalledRoomObjectPictures(
   RoomObjectFrameImageFiles.Load(directory, Family));
 }

 internal static IEnumerable<RoomObjectDrawLists.DrawList> All
 {
  get
  {
   foreach (RoomObjectBombedRevealDraw frame in Reveals)
   {
    RoomObjectDraw draw = BombedRevealObjectDraws.Family.Of(frame);
    // Each bombed reveal covers a single block, which is a row of 1 at the origin.
    yield return RoomObjectShapeRun.DrawList(
     draw,
     Required(
      draw,
      RoomObjectDrawIdentity.TryShape(BombedRevealObjectDraws.Family, draw, out RoomBlockShape? shape),
      shape),
     RoomObjectShapeRun.Row(new(0, 0), 1));
   }

   RoomObjectDraw clearPairDraw = CrateriaMainstreetEscapePassageObjectDefinitions.ClearPairDraw;
   // The cleared passage is a row of 2 blocks.
   yield return RoomObjectShapeRun.DrawList(
    clearPairDraw,
    Required(
     clearPairDraw,
     RoomObjectDrawIdentity.TryShape(
      CrateriaMainstreetEscapePassageDraws.Family,
      clearPairDraw,
      out RoomBlockShape? clearPairShape),
     clearPairShape),
    RoomObjectShapeRun.Row(new(0, 0), 2));

   RoomObjectDraw openWallDraw = OldTourianEscapeShaftWallObjectDefinitions.OpenWallDraw;
   // The opened wall is two side-by-side columns of 3 blocks, at X 0 and X 1.
   yield return RoomObjectShapeRun.DrawList(
    openWallDraw,
    Required(
     openWallDraw,
     RoomObjectDrawIdentity.TryShape(OldTourianEscapeShaftWallDraws.Family, openWallDraw, out RoomBlockShape? openWallShape),
     openWallShape),
    RoomObjectShapeRun.Column(new(0, 0), 3),
    RoomObjectShapeRun.Column(new(1, 0), 3));

   foreach (EscapeAnimalDraw frame in RescueWallFrames)
    {
     RoomObjectDraw draw = EscapeAnimalWalls.Family.Of(frame);
     // Each escape animal wall frame is one column of 3 blocks.
     yield return RoomObjectShapeRun.DrawList(
      draw,
      Required(
       draw,
       RoomObjectDrawIdentity.TryShape(EscapeAnimalWalls.Family, draw, out RoomBlockShape? shape),
       shape),
      RoomObjectShapeRun.Column(new(0, 0), 3));
    }
  }
 }

 internal static string VisualId(RoomObjectDraw draw)
 {
  // A bombed reveal frame other than the three listed, or a draw of any other type, has no ID and
  // throws.
  return draw switch
  {
   RoomObjectFrameDraw<RoomObjectBombedRevealDraw>
   {
    Frame: RoomObjectBombedRevealDraw.CrumbleSingle
   } =>
    "bombed-reveal-crumble-block",
   RoomObjectFrameDraw<RoomObjectBombedRevealDraw>
   {
    Frame: RoomObjectBombedRevealDraw.PowerBomb
   } =>
    "bombed-reveal-power-bomb-block",
   RoomObjectFrameDraw<RoomObjectBombedRevealDraw>
   {
    Frame: RoomObjectBombedRevealDraw.SuperMissile
   } =>
    "bombed-reveal-super-missile-block",
   RoomObjectFrameDraw<CrateriaMainstreetEscapePassageObjectDefinitions.Draw>
    => "crateria-escape-passage-cleared",
   RoomObjectFrameDraw<OldTourianEscapeShaftWallObjectDefinitions.Draw>
    => "old-tourian-escape-shaft-wall-opened",
   RoomObjectFrameDraw<EscapeAnimalDraw>
   {
    Frame: EscapeAnimalDraw.Cracking
   } => "escape-animal-wall-cracking",
   RoomObjectFrameDraw<EscapeAnimalDraw>
   {
    Frame: EscapeAnimalDraw.Breaking
   } => "escape-animal-wall-breaking",
   RoomObjectFrameDraw<EscapeAnimalDraw>
   {
    Frame: EscapeAnimalDraw.Crumbling
   } => "escape-animal-wall-crumbling",
   RoomObjectFrameDraw<EscapeAnimalDraw>
   {
    Frame: EscapeAnimalDraw.Blank
   } => "escape-animal-wall-blank",
   _ => throw new InvalidDataException($"Reveal and wall draw {draw} has no visual ID.")
  };
 }

 /// <summary>
 /// Arguments are evaluated left to right, so TryShape has already set its out shape by the time
 /// that shape is read as the third argument.
 /// </summary>
 private static RoomBlockShape Required(
  RoomObjectDraw draw,
  bool described,
  RoomBlockShape? shape)
 {
  if (!described || shape is null)
  {
   throw new InvalidOperationException($"Reveal and wall frame {draw} has no block shape.");
  }

  return shape;
 }
}
