/*
 * Builds the picture family for Botwoon's wall, which has one draw, the cleared wall, and extracts
 * or loads its pictures through that family. The one draw list is made from the draw's block shape
 * read as a single vertical column. VisualId gives that draw the fixed ID clear-wall.
 * __StateRegister describes the class to a state-graph registry.
 */
namespace SuperMetroid.AssetExtraction.Rooms;

using System;
using System.Collections.Generic;
using System.IO;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;

public static partial class RoomObjectBotwoonWallVisualFiles
{
  internal const string VisualFileName = "botwoon-wall.json";
  internal static RoomObjectFrameFamily<RoomObjectDraw> Family { get; } =
    RoomObjectFrameImageFiles.DrawFamily(
      VisualFileName,
      "Botwoon wall",
      All,
      VisualId
    );

  internal static IEnumerable<RoomObjectDrawLists.DrawList> All
  {
    get
    {
      RoomObjectDraw request = BotwoonWallObjectDrawDefinitions.Clear;
      // No strip table is kept here; the shape alone gives the run. A missing shape throws when
      // the sequence is enumerated, not when the property is read.
      if (
        !RoomObjectDrawIdentity.TryShape(
          BotwoonWallObjectDraws.Family,
          request,
          out RoomBlockShape shape
        )
      )
        throw new InvalidOperationException(
          "Botwoon's wall clear has no shape."
        );
      // One collision value is read per cell, from column 0 going down, so a shape of three cells
      // reads (0,0), (0,1) and (0,2).
      var collision = new RoomCollisionType[shape.Cells.Count];
      for (int row = 0; row < collision.Length; row++)
        collision[row] = shape.CollisionAt(new(0, row));
      yield return RoomObjectDrawListExport.SingleRun(
        request,
        RoomObjectRunDirection.Vertical,
        collision
      );
    }
  }

  /// <summary>
  /// Any draw other than the clear wall raises an InvalidDataException.
  /// </summary>
  internal static string VisualId(RoomObjectDraw draw) =>
    draw == BotwoonWallObjectDrawDefinitions.Clear
      ? "clear-wall"
      : throw new InvalidDataException(
        $"Botwoon wall draw {draw} has no visual ID."
      );
  public static void Extract(
    SuperMetroid.AssetExtraction.Cartridge.ISnesAddressSpace bus,
    string directory
  ) =>
    RoomObjectFrameImageFiles.Extract(bus, directory, Family);

  public static InstalledRoomObjectPictures Load(string directory) =>
    new(RoomObjectFrameImageFiles.Load(directory, Family));

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    // Only the family and VisualId are registered here, because the class holds no enum, array or
    // dictionary fields.
    if (!__registry.Begin(typeof(RoomObjectBotwoonWallVisualFiles)))
      return;
    __registry.Name(
      typeof(RoomObjectBotwoonWallVisualFiles),
      new StateGraphName(
        "SuperMetroid.AssetExtraction.Rooms.RoomObjectBotwoonWallVisualFiles"
      )
    );
    RoomObjectFrameFamily<RoomObjectDraw>.__StateRegister(__registry);
    __registry.Method<Func<RoomObjectDraw, string>>(
      "SuperMetroid.AssetExtraction.Rooms.RoomObjectBotwoonWallVisualFiles::VisualId(SuperMetroid.Core.Rooms.RoomObjects.RoomObjectDraw)",
      (object __target) =>
        __target is null ? new Func<RoomObjectDraw, string>(VisualId) : null
    );
  }
}
