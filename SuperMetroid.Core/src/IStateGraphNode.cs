/*
 * Implemented by types that register their own state-graph description with a registry.
 */
namespace SuperMetroid.Core;

public interface IStateGraphNode
{
    void Describe(IStateGraphRegistry registry);
}
