using System;

namespace Scheduling
{
    /// <summary>
    /// An employee's calendar: one day per date.
    /// </summary>
    public interface BravaDexKalendarz
    {
        BravaDexDzien this[DateTime data] { get; }

        /// <summary>
        /// Gives every day from dataOd to dataDo the pattern at the given priority.
        /// </summary>
        void InicjalizacjaKalendarza(DateTime dataOd, DateTime dataDo, BravaDexWzorzecCzasu wzorzec, BravaDexDzienTygodnia dzienStartowy, int priorytet);
    }
}
