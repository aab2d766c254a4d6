/*
 * Builds the picture family for the two Bomb Torizo hand poses, Bumper and Scorpion, and extracts
 * pictures from a cartridge bus or loads them from a directory through that family. Each pose
 * becomes a draw list in two steps: the pose is checked against the hand draw family for a block
 * shape, and that shape is paired with the pose's row strips stored here. Family receives All as
 * its draw lists and VisualId as its naming function. __StateRegister describes the class and the
 * types it holds to a state-graph registry.
 */
namespace SuperMetroid.AssetExtraction.Rooms;

using System;
using System.Collections.Generic;
using System.IO;
using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.Torizo;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

using BombTorizoHandDraw = SuperMetroid.Core.Bosses.Torizo.BombTorizoHandDraw;
using RoomBlockShape = SuperMetroid.Core.Rooms.RoomObjects.RoomBlockShape;

public static partial class RoomObjectBombTorizoHandVisualFiles
{
  internal const string VisualFileName = "bomb-torizo-hand.json";

  /// <summary>
  /// Row strips per pose: Bumper covers 2+1+2+3 = 8 blocks and Scorpion covers 2+2+4+4+4 = 16.
  /// Static initializers run in textual order, so this table is set before Family below is built;
  /// if it were moved after Family, it would still be null should All be enumerated during that
  /// construction.
  /// </summary>
  private static readonly Dictionary<BombTorizoHandDraw, RoomObjectShapeRun[]> Strips =
    new()
    {
      [BombTorizoHandDraw.Bumper] =
      [
        RoomObjectShapeRun.Row(new Offset16<RoomBlocks>(0, 0), 2),
        RoomObjectShapeRun.Row(new Offset16<RoomBlocks>(-1, 0), 1),
        RoomObjectShapeRun.Row(new Offset16<RoomBlocks>(0, -1), 2),
        RoomObjectShapeRun.Row(new Offset16<RoomBlocks>(-1, 1), 3),
      ],
      [BombTorizoHandDraw.Scorpion] =
      [
        RoomObjectShapeRun.Row(new Offset16<RoomBlocks>(0, 0), 2),
        RoomObjectShapeRun.Row(new Offset16<RoomBlocks>(-2, 0), 2),
        RoomObjectShapeRun.Row(new Offset16<RoomBlocks>(-2, 1), 4),
        RoomObjectShapeRun.Row(new Offset16<RoomBlocks>(-2, -2), 4),
        RoomObjectShapeRun.Row(new Offset16<RoomBlocks>(-2, -1), 4),
      ],
    };
  internal static RoomObjectFrameFamily<RoomObjectDraw> Family { get; } =
    RoomObjectFrameImageFiles.DrawFamily(
      VisualFileName,
      "Bomb Torizo hand",
      All,
      VisualId
    );
  /// <summary>
  /// Lazy iterator: each enumeration rebuilds the Bumper draw list and then the Scorpion one. A
  /// failing lookup throws only when the iterator reaches it.
  /// </summary>
  internal static IEnumerable<RoomObjectDrawLists.DrawList> All
  {
    get
    {
      yield return DrawListOf(
        BombTorizoHandDraws.Family.Of(BombTorizoHandDraw.Bumper)
      );
      yield return DrawListOf(
        BombTorizoHandDraws.Family.Of(BombTorizoHandDraw.Scorpion)
      );
    }
  }
  public static void Extract(
    SuperMetroid.AssetExtraction.Cartridge.ISnesAddressSpace bus,
    string directory
  ) =>
    RoomObjectFrameImageFiles.Extract(bus, directory, Family);

  public static InstalledRoomObjectPictures Load(string directory) =>
    new(RoomObjectFrameImageFiles.Load(directory, Family));

  /// <summary>
  /// Strict form of TryGet for callers that hold a known hand draw; any other draw raises an
  /// InvalidDataException naming it.
  /// </summary>
  internal static RoomObjectDrawLists.DrawList DrawListOf(
    RoomObjectDraw draw
  ) =>
    TryGet(draw, out RoomObjectDrawLists.DrawList list)
      ? list
      : throw new InvalidDataException(
        $"{draw} is not a Bomb Torizo hand draw."
      );

  internal static bool TryGet(
    RoomObjectDraw request,
    out RoomObjectDrawLists.DrawList list
  )
  {
    // A draw with no shape in the hand draw family is reported as absent, with a default list,
    // rather than raising an error.
    if (
      !RoomObjectDrawIdentity.TryShape(
        BombTorizoHandDraws.Family,
        request,
        out RoomBlockShape shape
      )
    )
    {
      list = default;
      return false;
    }

    // The request is mapped to its pose, and that pose's strips are taken from Strips through
    // Ensure.Listed; only Bumper and Scorpion have entries there.
    list = RoomObjectDrawListExport.Runs(
      request,
      shape,
      Ensure.Listed(
        Strips,
        RoomObjectDrawIdentity.FrameOf<BombTorizoHandDraw>(request, "Bomb Torizo hand")
      )
    );
    return true;
  }

  /// <summary>
  /// Two steps: the draw becomes a pose, and the pose becomes its installed key. Both overloads
  /// therefore give the same ID for one pose.
  /// </summary>
  internal static string VisualId(RoomObjectDraw request) =>
    VisualId(
      RoomObjectDrawIdentity.FrameOf<BombTorizoHandDraw>(
        request,
        "Bomb Torizo hand draw with a visual ID"
      )
    );

  internal static string VisualId(BombTorizoHandDraw frame) =>
    BombTorizoHandDrawKeys.Installed.Of(frame);

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    // When Begin returns false, nothing further is registered.
    if (!__registry.Begin(typeof(RoomObjectBombTorizoHandVisualFiles)))
      return;
    __registry.Name(
      typeof(RoomObjectBombTorizoHandVisualFiles),
      new StateGraphName(
        "SuperMetroid.AssetExtraction.Rooms.RoomObjectBombTorizoHandVisualFiles"
      )
    );
    __registry.Enum<BombTorizoHandDraw>(
      new StateGraphName(
        "SuperMetroid.Core.Bosses.Torizo.BombTorizoHandDraw"
      ),
      false
    );
    // These two cover the strip array and dictionary types held by Strips.
    __registry.Array<RoomObjectShapeRun>();
    __registry.Dictionary<BombTorizoHandDraw, RoomObjectShapeRun[]>();
    RoomObjectFrameFamily<RoomObjectDraw>.__StateRegister(__registry);
    // The factory builds a VisualId delegate only for a null target, because the method is static.
    __registry.Method<Func<RoomObjectDraw, string>>(
      "SuperMetroid.AssetExtraction.Rooms.RoomObjectBombTorizoHandVisualFiles::VisualId(SuperMetroid.Core.Rooms.RoomObjects.RoomObjectDraw)",
      (object __target) =>
        __target is null ? new Func<RoomObjectDraw, string>(VisualId) : null
    );
  }
}
