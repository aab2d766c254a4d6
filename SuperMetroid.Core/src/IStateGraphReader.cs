/*
 * The reading side of the state graph. It mirrors the writer's Fields and Field calls and adds
 * constructor arguments, notice of a created instance, and typed reads.
 */
namespace SuperMetroid.Core;

public interface IStateGraphReader
{
    void Fields(int count);
    void Field(StateGraphField field);
    void Created(object instance);
    T Read<T>();
    T Argument<T>(int ordinal, int count, StateGraphField field, out T value);
    void Fixed<T>(T current);
    T ReadScalar<T>() where T : unmanaged;
    TEnum ReadEnum<TEnum>() where TEnum : struct, Enum;
}
