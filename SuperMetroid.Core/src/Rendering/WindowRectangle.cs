/*
 * Represents an immutable axis-aligned rectangle by its two corners. The public constructor checks
 * that the bottom-right corner is never left of or above the top-left, and Spanning builds the
 * corners from four integer edges. It takes part in the state graph like the other window shapes:
 * the writer emits the base block and then the two corners, and the private restoring constructor
 * reads them back in that order.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;


namespace SuperMetroid.Core.Rendering;

/// <summary>
///   A coverage region: an axis-aligned rectangle between <see cref="TopLeft"/> and
///   <see cref="BottomRight"/>. A zero-length span on either axis is allowed.
/// </summary>
/// <remarks>
///   Both corners are stored, and round trip through the state graph.
/// </remarks>
public sealed partial record WindowRectangle : WindowShape, IStateGraphNode
{
  private readonly Offset16<ScreenPixels> topLeft;
  private readonly Offset16<ScreenPixels> bottomRight;

  /// <summary>
  ///   The rectangle's top-left corner.
  /// </summary>
  public Offset16<ScreenPixels> TopLeft => this.topLeft;

  /// <summary>
  ///   The rectangle's bottom-right corner; never left of or above <see cref="TopLeft"/>.
  /// </summary>
  public Offset16<ScreenPixels> BottomRight => this.bottomRight;

  public WindowRectangle(Offset16<ScreenPixels> topLeft, Offset16<ScreenPixels> bottomRight)
  {
    // The check runs before any field is set and compares each axis separately. Equal coordinates
    // pass, so topLeft (10, 5) with bottomRight (10, 20) gives a zero-width rectangle, while
    // bottomRight (9, 20) throws.
    if (bottomRight.X < topLeft.X || bottomRight.Y < topLeft.Y) throw new ArgumentException("A window rectangle's bottom-right corner lies left of or above its top-left corner.", nameof(bottomRight));

    this.topLeft = topLeft;
    this.bottomRight = bottomRight;
  }

  /// <summary>
  /// Takes edges in left, top, right, bottom order and pairs them into corners. Spanning(2, 3, 10,
  /// 7) yields TopLeft (2, 3) and BottomRight (10, 7), then the constructor's check applies.
  /// </summary>
  public static WindowRectangle Spanning(int left, int top, int right, int bottom) =>
    new WindowRectangle(Offset16<ScreenPixels>.Of(left, top), Offset16<ScreenPixels>.Of(right, bottom));

#region StateGraph
  /// <summary>
  /// Descriptors for the two corners; the writer and reader must use them in the same sequence.
  /// </summary>
  private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_WindowRectangle_0 = new StateGraphField("SuperMetroid.Core.Rendering.WindowRectangle", "TopLeft");
  private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_WindowRectangle_1 = new StateGraphField("SuperMetroid.Core.Rendering.WindowRectangle", "BottomRight");

  /// <summary>
  /// Base block first, then the rectangle's own, matching how the restoring constructors chain.
  /// </summary>
  private void __StateWriteRestoreOrder_SuperMetroid_Core_Rendering_WindowRectangle(IStateGraphWriter __writer)
  {
    this.__StateWriteRestoreOrder_SuperMetroid_Core_Rendering_WindowShape(__writer);
    this.__StateWriteOwn_SuperMetroid_Core_Rendering_WindowRectangle(__writer);
  }

  private void __StateWriteOwn_SuperMetroid_Core_Rendering_WindowRectangle(IStateGraphWriter __writer)
  {
    // Declares a count of two fields, then writes TopLeft followed by BottomRight.
    __writer.Fields(2);
    __writer.Field(__StateField_SuperMetroid_Core_Rendering_WindowRectangle_0);
    __writer.WriteValue<Offset16<ScreenPixels>>(this.TopLeft);
    __writer.Field(__StateField_SuperMetroid_Core_Rendering_WindowRectangle_1);
    __writer.WriteValue<Offset16<ScreenPixels>>(this.BottomRight);
  }

  /// <summary>
  /// This body is empty because both corners are written as values, leaving nothing to visit.
  /// </summary>
  private void __StateVisitOwn_SuperMetroid_Core_Rendering_WindowRectangle(IStateGraphVisitor __visitor)
  {
  }

  private void __StateVisit_SuperMetroid_Core_Rendering_WindowRectangle(IStateGraphVisitor __visitor)
  {
    this.__StateVisit_SuperMetroid_Core_Rendering_WindowShape(__visitor);
    this.__StateVisitOwn_SuperMetroid_Core_Rendering_WindowRectangle(__visitor);
  }

  /// <summary>
  /// Restoring constructor, reached through the factory in __StateRegister once the base
  /// constructor has read its block.
  /// </summary>
  [SetsRequiredMembers]
  private WindowRectangle(IStateGraphReader __reader, StateGraphRestore __restore)
    : base(__reader, __restore)
  {
    // Hands the instance to the reader before either corner is read.
    __reader.Created(this);
    __reader.Fields(2);
    __reader.Field(__StateField_SuperMetroid_Core_Rendering_WindowRectangle_0);
    this.topLeft = __reader.Read<Offset16<ScreenPixels>>();
    __reader.Field(__StateField_SuperMetroid_Core_Rendering_WindowRectangle_1);
    this.bottomRight = __reader.Read<Offset16<ScreenPixels>>();
  }

  void IStateGraphNode.Describe(IStateGraphRegistry __registry)
  {
    WindowRectangle.__StateRegister(__registry);
  }

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    // When Begin returns false the method returns at once, so the rectangle is registered only
    // once.
    if (!__registry.Begin(typeof(WindowRectangle))) return;
    __registry.Node<WindowRectangle>(new StateGraphName("SuperMetroid.Core.Rendering.WindowRectangle"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rendering_WindowRectangle(__writer), static (__reader) => new WindowRectangle(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rendering_WindowRectangle(__visitor));
    // Registers the Offset16 type that both corners use.
    Offset16<ScreenPixels>.__StateRegister(__registry);
  }
#endregion
}
