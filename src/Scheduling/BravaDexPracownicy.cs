namespace Scheduling
{
    /// <summary>
    /// Employees of the company. The indexer reads the employees kept by the last UstawWarunki;
    /// callers cast the item to BravaDexPracownik.
    /// </summary>
    public interface BravaDexPracownicy
    {
        void UstawWarunki(string warunki);

        object this[int index] { get; }
    }
}
