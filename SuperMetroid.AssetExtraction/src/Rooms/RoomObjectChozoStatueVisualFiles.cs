/*
 * Builds the picture family for three Chozo statue draws: the Lower Norfair cleared hand and the
 * clear and blocked slope accesses. It extracts or loads their pictures through that family. Draws
 * fixes which draws are exported. All turns each draw into a draw list by finding its block shape
 * in the statue draw family and pairing that shape with its row strips from Strips. VisualId maps
 * a draw to its pose and then to its installed key, and __StateRegister describes the class and
 * its stored types to a state-graph registry.
 */
namespace SuperMetroid.AssetExtraction.Rooms;

using System;
using System.Collections.Generic;
using System.IO;
using Ch = SuperMetroid.Core.Enemies.Chozo.ChozoStatueDraws;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

public static partial class RoomObjectChozoStatueVisualFiles
{
  internal const string VisualFileName = "chozo-statues.json";

  /// <summary>
  /// The clear and blocked slope accesses share this one array instance, so a change here alters both poses. The
  /// rows hold 14+9+2+1+1 = 27 blocks.
  /// </summary>
  private static readonly RoomObjectShapeRun[] SlopeAccessStrips =
  [
    RoomObjectShapeRun.Row(new(0, 0), 14),
    RoomObjectShapeRun.Row(new(0, 5), 9),
    RoomObjectShapeRun.Row(new(5, 6), 2),
    RoomObjectShapeRun.Row(new(5, 7), 1),
    RoomObjectShapeRun.Row(new(5, 8), 1),
  ];
  /// <summary>
  /// The Lower Norfair cleared hand is a single block at the origin.
  /// </summary>
  private static readonly Dictionary<ChozoStatueDraw, RoomObjectShapeRun[]>
    Strips =
      new()
      {
        [ChozoStatueDraw.ClearSlopeAccess] = SlopeAccessStrips,
        [ChozoStatueDraw.BlockSlopeAccess] = SlopeAccessStrips,
        [ChozoStatueDraw.LowerNorfairClearedHand] = [RoomObjectShapeRun.Row(new Offset16<RoomBlocks>(0, 0), 1)],
      };
  /// <summary>
  /// Built after Strips, because static initializers run in textual order; Strips must already
  /// exist if All is enumerated while Family is being constructed.
  /// </summary>
  internal static RoomObjectFrameFamily<RoomObjectDraw> Family { get; } =
    RoomObjectFrameImageFiles.DrawFamily(
      VisualFileName,
      "Chozo statue",
      All,
      VisualId
    );
  /// <summary>
  /// The order here is the order All yields: the cleared hand, then the clear and blocked slope accesses.
  /// </summary>
  private static IEnumerable<RoomObjectDraw> Draws()
  {
    yield return Ch.Family.Of(ChozoStatueDraw.LowerNorfairClearedHand);
    yield return Ch.Family.Of(ChozoStatueDraw.ClearSlopeAccess);
    yield return Ch.Family.Of(ChozoStatueDraw.BlockSlopeAccess);
  }

  internal static IEnumerable<RoomObjectDrawLists.DrawList> All
  {
    get
    {
      // Lazy: each enumeration re-runs the lookups, and DrawListOf throws when a draw has no
      // statue shape.
      foreach (RoomObjectDraw draw in Draws())
        yield return DrawListOf(draw);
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
  /// Strict form of TryGet; a draw outside the statue draw family raises an InvalidDataException
  /// naming it.
  /// </summary>
  internal static RoomObjectDrawLists.DrawList DrawListOf(
    RoomObjectDraw draw
  ) =>
    TryGet(draw, out RoomObjectDrawLists.DrawList list)
      ? list
      : throw new InvalidDataException(
        $"{draw} is not a Chozo statue draw."
      );

  internal static bool TryGet(
    RoomObjectDraw request,
    out RoomObjectDrawLists.DrawList list
  )
  {
    // This fully named family is the same one the Ch alias reaches. A draw without a shape there
    // returns false with a default list.
    if (
      !RoomObjectDrawIdentity.TryShape(
        SuperMetroid.Core.Enemies.Chozo.ChozoStatueDraws.Family,
        request,
        out RoomBlockShape shape
      )
    )
    {
      list = default;
      return false;
    }

    // Ensure.Listed takes the pose's strips from Strips, so both slope access poses receive the
    // same shared array.
    list = RoomObjectDrawListExport.Runs(
      request,
      shape,
      Ensure.Listed(
        Strips,
        RoomObjectDrawIdentity.FrameOf<ChozoStatueDraw>(request, "Chozo statue")
      )
    );
    return true;
  }

  /// <summary>
  /// The request is first mapped to its pose, with the text passed for context, and that pose is
  /// then turned into its installed key.
  /// </summary>
  internal static string VisualId(RoomObjectDraw request) =>
    ChozoStatueDrawKeys.Installed.Of(
      RoomObjectDrawIdentity.FrameOf<ChozoStatueDraw>(request, "Chozo statue draw with a visual ID")
    );

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    // When Begin returns false, nothing further is registered.
    if (!__registry.Begin(typeof(RoomObjectChozoStatueVisualFiles)))
      return;
    __registry.Name(
      typeof(RoomObjectChozoStatueVisualFiles),
      new StateGraphName(
        "SuperMetroid.AssetExtraction.Rooms.RoomObjectChozoStatueVisualFiles"
      )
    );
    // The array, enum and dictionary registrations cover the types held by SlopeAccessStrips and
    // Strips.
    __registry.Array<RoomObjectShapeRun>();
    __registry.Enum<ChozoStatueDraw>(
      new StateGraphName(
        "SuperMetroid.Core.Rooms.RoomObjects.ChozoStatueDraw"
      ),
      false
    );
    __registry.Dictionary<ChozoStatueDraw, RoomObjectShapeRun[]>();
    RoomObjectFrameFamily<RoomObjectDraw>.__StateRegister(__registry);
    // The factory builds a VisualId delegate only for a null target, because the method is static.
    __registry.Method<Func<RoomObjectDraw, string>>(
      "SuperMetroid.AssetExtraction.Rooms.RoomObjectChozoStatueVisualFiles::VisualId(SuperMetroid.Core.Rooms.RoomObjects.RoomObjectDraw)",
      (object __target) =>
        __target is null ? new Func<RoomObjectDraw, string>(VisualId) : null
    );
  }
}
