/*
 * Pairs a value with a flag that records whether it was explicitly supplied, so a supplied default
 * differs from none.
 */
#nullable disable

namespace dalrimex.ExternalSynchro.Core;

public struct Settable<T>
{
    public Settable(T value)
    {
        IsSet = true;
        Value = value;
    }

    public bool IsSet { get; set; } = false;
    public T Value { get; set; } = default(T);

    // Default undefined value
    public static Settable<T> Undefined
    {
        get => new Settable<T> { IsSet = false, Value = default };
    }
}
