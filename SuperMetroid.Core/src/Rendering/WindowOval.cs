/*
 * Holds an immutable oval region made of a core start point, a non-negative horizontal core width
 * and two nonzero radii. All three are validated in the public constructor, and Ellipse is a
 * shortcut for a zero-width core. Like the other window shapes, it writes the base WindowShape
 * block and then its three fields. The private restoring constructor reads those fields back in
 * the same order, and __StateRegister registers the record along with the Offset16 and Extent16
 * types it stores.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;


namespace SuperMetroid.Core.Rendering;

/// <summary>
///   A coverage region: an ellipse around its core, optionally elongated
///   horizontally into a stadium by <see cref="CoreWidth"/>. With a
///   <see cref="CoreWidth"/> of zero it is a plain ellipse.
/// </summary>
public sealed partial record WindowOval : WindowShape, IStateGraphNode
{
  private readonly Offset16<ScreenPixels> coreStart;
  private readonly int coreWidth;
  private readonly Extent16<ScreenPixels> radii;

  public Offset16<ScreenPixels> CoreStart => this.coreStart;

  /// <summary>
  ///   The core's horizontal extent — zero for a plain ellipse, never negative.
  /// </summary>
  public int CoreWidth => this.coreWidth;

  /// <summary>
  ///   How far the region reaches from its core, each way — its
  ///   half-width and half-height. Neither is zero.
  /// </summary>
  public Extent16<ScreenPixels> Radii => this.radii;

  public WindowOval(Offset16<ScreenPixels> coreStart, int coreWidth, Extent16<ScreenPixels> radii)
  {
    this.coreStart = coreStart;
    // Ensure.AtLeastZero guards the width before it is stored; zero is accepted and gives a plain
    // ellipse.
    this.coreWidth = Ensure.AtLeastZero(coreWidth, nameof(coreWidth));

    // If either radius is zero the constructor throws: radii of (6, 0) are rejected, while (6, 1)
    // pass.
    if (radii.X == 0 || radii.Y == 0) throw new ArgumentOutOfRangeException(nameof(radii), radii, "A window oval reaches at least one pixel each way.");

    this.radii = radii;
  }

  /// <summary>
  ///   An ordinary ellipse with no wider core.
  /// </summary>
  public static WindowOval Ellipse(Offset16<ScreenPixels> centre, Extent16<ScreenPixels> radii) => new WindowOval(centre, 0, radii);

#region StateGraph
  /// <summary>
  /// Descriptors for the three fields, used in the same sequence by the writer and the restoring
  /// constructor; changing the order on one side only would misalign a restore.
  /// </summary>
  private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_WindowOval_0 = new StateGraphField("SuperMetroid.Core.Rendering.WindowOval", "CoreStart");
  private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_WindowOval_1 = new StateGraphField("SuperMetroid.Core.Rendering.WindowOval", "CoreWidth");
  private static readonly StateGraphField __StateField_SuperMetroid_Core_Rendering_WindowOval_2 = new StateGraphField("SuperMetroid.Core.Rendering.WindowOval", "Radii");

  /// <summary>
  /// Writes the base shape's block before the oval's own fields, mirroring the constructor chain
  /// during restore.
  /// </summary>
  private void __StateWriteRestoreOrder_SuperMetroid_Core_Rendering_WindowOval(IStateGraphWriter __writer)
  {
    this.__StateWriteRestoreOrder_SuperMetroid_Core_Rendering_WindowShape(__writer);
    this.__StateWriteOwn_SuperMetroid_Core_Rendering_WindowOval(__writer);
  }

  private void __StateWriteOwn_SuperMetroid_Core_Rendering_WindowOval(IStateGraphWriter __writer)
  {
    __writer.Fields(3);
    __writer.Field(__StateField_SuperMetroid_Core_Rendering_WindowOval_0);
    __writer.WriteValue<Offset16<ScreenPixels>>(this.CoreStart);
    __writer.Field(__StateField_SuperMetroid_Core_Rendering_WindowOval_1);
    // CoreWidth is a plain int, so it goes through WriteScalar rather than WriteValue. The
    // ReadScalar<int> call in the restoring constructor must stay paired with it.
    __writer.WriteScalar<int>(this.CoreWidth);
    __writer.Field(__StateField_SuperMetroid_Core_Rendering_WindowOval_2);
    __writer.WriteValue<Extent16<ScreenPixels>>(this.Radii);
  }

  /// <summary>
  /// This body is empty because every field is written as a value, so the visitor has nothing
  /// further to reach here.
  /// </summary>
  private void __StateVisitOwn_SuperMetroid_Core_Rendering_WindowOval(IStateGraphVisitor __visitor)
  {
  }

  private void __StateVisit_SuperMetroid_Core_Rendering_WindowOval(IStateGraphVisitor __visitor)
  {
    this.__StateVisit_SuperMetroid_Core_Rendering_WindowShape(__visitor);
    this.__StateVisitOwn_SuperMetroid_Core_Rendering_WindowOval(__visitor);
  }

  /// <summary>
  /// Restoring constructor, called by the factory in __StateRegister after the base constructor has
  /// read the shape's empty block.
  /// </summary>
  [SetsRequiredMembers]
  private WindowOval(IStateGraphReader __reader, StateGraphRestore __restore)
    : base(__reader, __restore)
  {
    // Hands the instance to the reader before its fields are read.
    __reader.Created(this);
    __reader.Fields(3);
    __reader.Field(__StateField_SuperMetroid_Core_Rendering_WindowOval_0);
    this.coreStart = __reader.Read<Offset16<ScreenPixels>>();
    __reader.Field(__StateField_SuperMetroid_Core_Rendering_WindowOval_1);
    // Read with ReadScalar to match WriteScalar on the writing side.
    this.coreWidth = __reader.ReadScalar<int>();
    __reader.Field(__StateField_SuperMetroid_Core_Rendering_WindowOval_2);
    this.radii = __reader.Read<Extent16<ScreenPixels>>();
  }

  void IStateGraphNode.Describe(IStateGraphRegistry __registry)
  {
    WindowOval.__StateRegister(__registry);
  }

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    // An early return when Begin reports false keeps repeated registration to a single pass.
    if (!__registry.Begin(typeof(WindowOval))) return;
    __registry.Node<WindowOval>(new StateGraphName("SuperMetroid.Core.Rendering.WindowOval"), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rendering_WindowOval(__writer), static (__reader) => new WindowOval(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Rendering_WindowOval(__visitor));
    // The Offset16 and Extent16 types of the stored fields are registered too.
    Offset16<ScreenPixels>.__StateRegister(__registry);
    Extent16<ScreenPixels>.__StateRegister(__registry);
  }
#endregion
}
