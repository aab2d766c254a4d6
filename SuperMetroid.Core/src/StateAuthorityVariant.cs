namespace SuperMetroid.Core;

/// <summary>
/// Which variant of a value the state graph holds as its authority.
/// </summary>
public enum StateAuthorityVariant
{
    Catalog,
}
