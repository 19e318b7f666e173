/*
 * One employee event, carrying only its integer id here.
 */
namespace Scheduling
{
    public interface BravaDexZdarzenie
    {
        int IdZdarzenia { get; }
    }
}
