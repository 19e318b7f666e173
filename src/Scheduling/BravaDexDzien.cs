namespace Scheduling
{
    public interface BravaDexDzien
    {
        BravaDexHarmonogramPracy HarmonogramPracy { get; }

        bool JestRoboczy { get; }

        int PriorytetInicjalizacji { get; }

        void UsatwWzorzecDznia(BravaDexWzorzecCzasu wzorzec, int priorytet);
    }
}
