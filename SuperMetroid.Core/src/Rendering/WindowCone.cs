/*
 * Describes an immutable angular sector of screen pixels: an apex plus two edge angles whose
 * difference must stay under a half turn, checked once in the public constructor. The record also
 * joins the state graph. __StateRegister registers a writer, a restoring factory and a visitor for
 * it. The writer emits the base WindowShape block before the cone's own three fields. The private
 * restoring constructor lets the base part run first, then reads those fields back in the same
 * order.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;


namespace SuperMetroid.Core.Rendering;

/// <summary>
///   A coverage region spanning an angular sector that radiates from <see cref="Apex"/>,
///   bounded by the two edges <see cref="FirstEdge"/> and <see cref="SecondEdge"/>.
/// </summary>
/// <remarks>
///   The cone's angular <em>span</em> is <see cref="SecondEdge"/> minus <see cref="FirstEdge"/>,
///   and it must be narrower than half a turn. This type is geometry only.
/// </remarks>
public sealed partial record WindowCone : WindowShape, IStateGraphNode
{
  private readonly Offset16<ScreenPixels> apex;
  private readonly TrigonometryAngle firstEdge;
  private readonly TrigonometryAngle secondEdge;

  public Offset16<ScreenPixels> Apex => this.apex;

  /// <summary>
  ///   The sector's leading edge: the turn it opens from.
  /// </summary>
  public TrigonometryAngle FirstEdge => this.firstEdge;

  /// <summary>
  ///   The sector's trailing edge. Lies less than half a turn past <see cref="FirstEdge"/>.
  /// </summary>
  public TrigonometryAngle SecondEdge => this.secondEdge;

  /// <summary>
  ///   The direction <see cref="FirstEdge"/> points. See <see cref="ConeEdgeDirection"/>.
  /// </summary>
  public ConeEdgeDirection FirstEdgeDirection => ConeEdgeDirection.Toward(FirstEdge);

  /// <summary>
  /// Like FirstEdgeDirection, this is derived from the stored angle on every read rather than kept
  /// in a field, so it always matches SecondEdge.
  /// </summary>
  public ConeEdgeDirection SecondEdgeDirection => ConeEdgeDirection.Toward(SecondEdge);

  /// <summary>
  /// The fields are assigned before the width check because the check reads them through FirstEdge
  /// and SecondEdge; checking first would compare two default angles.
  /// </summary>
  public WindowCone(Offset16<ScreenPixels> apex, TrigonometryAngle firstEdge, TrigonometryAngle secondEdge)
  {
    this.apex = apex;
    this.firstEdge = firstEdge;
    this.secondEdge = secondEdge;

    // Spans of a half turn or more are rejected. With FirstEdge a quarter turn and SecondEdge
    // three quarters, the difference is exactly a half turn, so the constructor throws and names
    // secondEdge.
    if ((SecondEdge - FirstEdge) >= TrigonometryAngle.HalfTurn) throw new ArgumentException("A window cone must be narrower than half a turn.", nameof(secondEdge));
  }

#region StateGraph
  /// <summary>
  /// These field descriptors pair the record's type name with each property. The writer and the
  /// reader below pass them in the same sequence, so reordering only one side would misalign a
  /// restore.
  /// </summary>
  private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_WindowCone_0 = new StateGraphField("SuperMetroid.Core.Rendering.WindowCone", "Apex");
  private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_WindowCone_1 = new StateGraphField("SuperMetroid.Core.Rendering.WindowCone", "FirstEdge");
  private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_WindowCone_2 = new StateGraphField("SuperMetroid.Core.Rendering.WindowCone", "SecondEdge");

  /// <summary>
  /// Writes the base shape's field block first, then the cone's own, matching the order in which
  /// the base and derived restoring constructors run.
  /// </summary>
  private void __StateWriteRestoreOrder_SuperMetroid_Core_Rendering_WindowCone(IStateGraphWriter __writer)
  {
    this.__StateWriteRestoreOrder_SuperMetroid_Core_Rendering_WindowShape(__writer);
    this.__StateWriteOwn_SuperMetroid_Core_Rendering_WindowCone(__writer);
  }

  private void __StateWriteOwn_SuperMetroid_Core_Rendering_WindowCone(IStateGraphWriter __writer)
  {
    // Declares a count of three fields, then writes a tag and value pair for each of Apex,
    // FirstEdge and SecondEdge.
    __writer.Fields(3);
    __writer.Field(__StateField_SuperMetroid_Core_Rendering_WindowCone_0);
    __writer.WriteValue<Offset16<ScreenPixels>>(this.Apex);
    __writer.Field(__StateField_SuperMetroid_Core_Rendering_WindowCone_1);
    __writer.WriteValue<TrigonometryAngle>(this.FirstEdge);
    __writer.Field(__StateField_SuperMetroid_Core_Rendering_WindowCone_2);
    __writer.WriteValue<TrigonometryAngle>(this.SecondEdge);
  }

  /// <summary>
  /// This body is empty because all three fields go out as values, leaving nothing for a visitor to
  /// walk at this level.
  /// </summary>
  private void __StateVisitOwn_SuperMetroid_Core_Rendering_WindowCone(IStateGraphVisitor __visitor)
  {
  }

  private void __StateVisit_SuperMetroid_Core_Rendering_WindowCone(IStateGraphVisitor __visitor)
  {
    this.__StateVisit_SuperMetroid_Core_Rendering_WindowShape(__visitor);
    this.__StateVisitOwn_SuperMetroid_Core_Rendering_WindowCone(__visitor);
  }

  /// <summary>
  /// Restoring constructor, reached through the factory registered in __StateRegister. The base
  /// constructor consumes the shape's field block before this body runs.
  /// </summary>
  [SetsRequiredMembers]
  private WindowCone(IStateGraphReader __reader, StateGraphRestore __restore)
    : base(__reader, __restore)
  {
    // Hands the new instance to the reader before any of its fields are read.
    __reader.Created(this);
    __reader.Fields(3);
    __reader.Field(__StateField_SuperMetroid_Core_Rendering_WindowCone_0);
    this.apex = __reader.Read<Offset16<ScreenPixels>>();
    __reader.Field(__StateField_SuperMetroid_Core_Rendering_WindowCone_1);
    this.firstEdge = __reader.Read<TrigonometryAngle>();
    __reader.Field(__StateField_SuperMetroid_Core_Rendering_WindowCone_2);
    this.secondEdge = __reader.Read<TrigonometryAngle>();
  }

  void IStateGraphNode.Describe(IStateGraphRegistry __registry)
  {
    WindowCone.__StateRegister(__registry);
  }

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    // When Begin returns false, registration stops here, so repeated calls add the cone only once.
    if (!__registry.Begin(typeof(WindowCone))) return;
    // Registers the writer, a factory that calls the restoring constructor with a default
    // StateGraphRestore, and the visitor.
    __registry.Node<WindowCone>(new StateGraphName("SuperMetroid.Core.Rendering.WindowCone"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rendering_WindowCone(__writer), static (__reader) => new WindowCone(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rendering_WindowCone(__visitor));
    // Also registers the Offset16 type used by the apex.
    Offset16<ScreenPixels>.__StateRegister(__registry);
  }
#endregion
}
