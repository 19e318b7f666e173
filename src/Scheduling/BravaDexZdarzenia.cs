using System;

namespace Scheduling
{
    /// <summary>
    /// An employee's events, kept by the last UstawWarunki and UstawOkres.
    /// </summary>
    public interface BravaDexZdarzenia
    {
        void UstawWarunki(string warunki);

        void UstawOkres(DateTime od, DateTime @do);

        int LiczbaZdarzen { get; }

        void UsunZdarzenie(object index);

        BravaDexZdarzenie this[int index] { get; }
    }
}
