namespace Scheduling
{
    /// <summary>
    /// A named time pattern.
    /// </summary>
    public interface BravaDexWzorzecCzasu
    {
        string Nazwa { get; }
    }
}
