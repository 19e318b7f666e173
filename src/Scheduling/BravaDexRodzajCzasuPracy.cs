namespace Scheduling
{
    /// <summary>
    /// A named kind of work time.
    /// </summary>
    public interface BravaDexRodzajCzasuPracy
    {
        string Nazwa { get; }
    }
}
