/*
 * A calendar day: work schedule, working flag, and a pattern set with its priority.
 */
namespace Scheduling
{
    public interface BravaDexDzien
    {
        BravaDexHarmonogramPracy HarmonogramPracy { get; }

        bool JestRoboczy { get; }

        int PriorytetInicjalizacji { get; }

        void UstawWzorzecDnia(BravaDexWzorzecCzasu wzorzec, int priorytet);
    }
}
