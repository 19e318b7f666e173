/*
 * Work-time kinds: UstawWarunki takes a condition string, the indexer gives one kind.
 */
namespace Scheduling
{
    public interface BravaDexRodzajeCzasuPracy
    {
        void UstawWarunki(string warunki);

        BravaDexRodzajCzasuPracy this[int index] { get; }
    }
}
