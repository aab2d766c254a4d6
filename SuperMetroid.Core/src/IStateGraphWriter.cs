/*
 * The writing side of the state graph: a field count, then descriptor and value pairs, with typed
 * writes for scalars, enums and structs.
 */
namespace SuperMetroid.Core;

public interface IStateGraphWriter
{
    void Fields(int count);
    void Field(StateGraphField field);
    void Write(object? value);
    void WriteScalar<T>(T value) where T : unmanaged;
    void WriteEnum<TEnum>(TEnum value) where TEnum : struct, Enum;
    void WriteValue<T>(T value) where T : struct;
}
