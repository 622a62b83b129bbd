namespace dalrimex.Bus.Contracts;

/// <summary>
/// A bus message that carries a batch of data entries.
/// </summary>
public interface IDataMessage<T>
{
    IList<T> Data { get; }
}
