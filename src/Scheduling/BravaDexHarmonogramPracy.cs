using System;

namespace Scheduling
{
    /// <summary>
    /// The work spans of one day. Changes reach the day only through ZapiszZmiany.
    /// </summary>
    public interface BravaDexHarmonogramPracy
    {
        int IloscPozycji { get; }

        void UsunCzasPracy(int index);

        void DodajCzasPracy(DateTime od, DateTime @do, BravaDexRodzajCzasuPracy rodzaj, HourOffset godziny);

        void ZapiszZmiany();
    }
}
