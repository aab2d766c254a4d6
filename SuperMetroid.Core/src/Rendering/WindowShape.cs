using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;


namespace SuperMetroid.Core.Rendering;

/// <summary>
///   A geometric coverage shape: pure geometry, with no notion of what the region
///   will eventually be used to show.
/// </summary>
/// <remarks>
///   The parameterless constructor is private protected, so the set of shapes stays
///   closed within this assembly.
/// </remarks>
public abstract partial record WindowShape : IStateGraphNode
{
#region StateGraph
  /// <summary>
  /// Each derived record overrides this with its own type, so shapes of different kinds never
  /// compare equal.
  /// </summary>
  protected virtual Type EqualityContract => typeof(WindowShape);

  private protected WindowShape() { }

  protected void __StateWriteRestoreOrder_SuperMetroid_Core_Rendering_WindowShape(IStateGraphWriter __writer)
  {
    this.__StateWriteOwn_SuperMetroid_Core_Rendering_WindowShape(__writer);
  }

  protected void __StateWriteOwn_SuperMetroid_Core_Rendering_WindowShape(IStateGraphWriter __writer)
  {
    // An empty field block is still written, because the base restore constructor reads Fields(0)
    // before any derived fields are read.
    __writer.Fields(0);
  }

  protected void __StateWriteOwnAll_SuperMetroid_Core_Rendering_WindowShape(IStateGraphWriter __writer)
  {
    __writer.Fields(0);
  }

  protected void __StateVisitOwn_SuperMetroid_Core_Rendering_WindowShape(IStateGraphVisitor __visitor)
  {
  }

  protected void __StateVisit_SuperMetroid_Core_Rendering_WindowShape(IStateGraphVisitor __visitor)
  {
    this.__StateVisitOwn_SuperMetroid_Core_Rendering_WindowShape(__visitor);
  }

  protected void __StateRestoreOwn_SuperMetroid_Core_Rendering_WindowShape(IStateGraphReader __reader)
  {
    __reader.Fields(0);
  }

  [SetsRequiredMembers]
  protected WindowShape(IStateGraphReader __reader, StateGraphRestore __restore)
  {
    __reader.Created(this);
    __reader.Fields(0);
  }

  void IStateGraphNode.Describe(IStateGraphRegistry __registry)
  {
    WindowShape.__StateRegister(__registry);
  }

  internal static void __StateRegister(IStateGraphRegistry __registry)
  {
    if (!__registry.Begin(typeof(WindowShape))) return;
    // Only a name is registered, with no factory, since an abstract record cannot be created on
    // restore.
    __registry.Name(typeof(WindowShape), new StateGraphName("SuperMetroid.Core.Rendering.WindowShape"));
  }
#endregion
}
