/*
 * An employee with surname, first name, a calendar of days and events.
 */
namespace Scheduling
{
    public interface BravaDexPracownik
    {
        BravaDexKalendarz Kalendarz { get; }

        string Nazwisko { get; }

        string Imie1 { get; }

        BravaDexZdarzenia Zdarzenia { get; }
    }
}
