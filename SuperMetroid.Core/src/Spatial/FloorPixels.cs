/*
 * FloorPixels is a stateless class that serves as a space tag for generic spatial types, as in
 * Offset16<FloorPixels>. Its state-graph support writes and reads zero fields. The reading
 * constructor reports the new instance to the reader before reading anything, and __StateRegister
 * adds it to a registry.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Core.Spatial;

public sealed partial class FloorPixels : ISpatialSpace, IStateGraphNode
{
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Spatial_FloorPixels(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Spatial_FloorPixels(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Spatial_FloorPixels(IStateGraphWriter __writer)
    {
        __writer.Fields(0);
    }
    private void __StateVisitOwn_SuperMetroid_Core_Spatial_FloorPixels(IStateGraphVisitor __visitor)
    {
    }
    private void __StateVisit_SuperMetroid_Core_Spatial_FloorPixels(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Spatial_FloorPixels(__visitor);
    }

    /// <summary>
    /// A public parameterless constructor; there are no fields to set.
    /// </summary>
    public FloorPixels()
    {
    }

    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private FloorPixels(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(0);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Registers the name, a writer that writes zero fields, a reader factory that uses the
        // private constructor, and a visitor that does nothing.
        if (!__registry.Begin(typeof(FloorPixels))) return;
        __registry.Node(new StateGraphName("SuperMetroid.Core.Spatial.FloorPixels"), static (IStateGraphWriter __writer, FloorPixels __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Spatial_FloorPixels(__writer);
        }, static (IStateGraphReader __reader) =>
        {
            return new FloorPixels(__reader, new StateGraphRestore());
        }, static (FloorPixels __value, IStateGraphVisitor __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Spatial_FloorPixels(__visitor);
        });        
    }
}
