/*
 * Receives each child value of a node with its field descriptor; a value may be null.
 */
namespace SuperMetroid.Core;

public interface IStateGraphVisitor
{
    void Child(StateGraphField field, object? value);
}
