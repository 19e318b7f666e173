/*
 * Time patterns with a condition setter, a count and an indexer.
 */
namespace Scheduling
{
    public interface BravaDexWzorceCzasu
    {
        void UstawWarunki(string warunki);

        int LiczbaWzorcow { get; }

        BravaDexWzorzecCzasu this[int index] { get; }
    }
}
