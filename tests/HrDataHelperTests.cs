/*
 * Drives each HrDataHelper job with an XML file written into ImportFolder and checks its effect on
 * Firma's lists or on Kowalski's calendar and events, the rows it adds to the import log, and that
 * the file was moved. The constructor ties id 7 and guid G-7 to Kowalski, and Dictionary names G-7
 * as the calendar, so each expected log row reads Kowalski Jan.
 */
using System;
using System.IO;
using System.Linq;
using ePracownikImporter.Data;
using Host;
using Xunit;

namespace ePracownikImporter.Tests
{
    /// <summary>
    /// Each job as ImportControl calls it, against the host stand-in. Every list starts with an
    /// item that the job must not pick.
    /// </summary>
    public class HrDataHelperTests : ImporterTest
    {
        /// <summary>
        /// Carried by the personal-data, event and delete files: the calendar element holds the
        /// guid that VV_PRACOWNICY maps to Kowalski, and the event element gives the name expected
        /// in the log.
        /// </summary>
        private const string Dictionary = "<dictionary><calendar>G-7</calendar><event>Urlop</event></dictionary>";
        /// <summary>
        /// Id 7 is the kadryId and idPracownika that the pattern and time-clock files use; kept in
        /// a field so the tests can read his calendar and events.
        /// </summary>
        private readonly Pracownik kowalski = new Pracownik { IdPracownika = 7, Nazwisko = "Kowalski", Imie1 = "Jan" };
        private readonly HrDataHelper helper;

        public HrDataHelperTests()
        {
            Firma.ListaPracownikow.Add(new Pracownik { IdPracownika = 8, Nazwisko = "Nowak", Imie1 = "Anna" });
            Firma.ListaPracownikow.Add(kowalski);
            Firma.ListaWzorcow.Add(new Nazwany { Nazwa = "Wzorzec nocny" });
            Firma.ListaWzorcow.Add(new Nazwany { Nazwa = "Dzień roboczy 8 godz." });
            Firma.ListaRodzajow.Add(new Nazwany { Nazwa = "Nadgodziny" });
            Firma.ListaRodzajow.Add(new Nazwany { Nazwa = "Domyślny rodzaj pracy" });
            // The row that the dictionary's G-7 resolves to, with the same names as the in-memory
            // employee.
            Sql("INSERT INTO KD.VV_PRACOWNICY VALUES (?, 'Kowalski', 'Jan')", "G-7");
            helper = new HrDataHelper(App, Connection);
        }

        /// <summary>
        /// The calendar indexer creates a missing day on read, so this also gives days the job
        /// never touched, which have no pattern.
        /// </summary>
        private Dzien Day(string date) => (Dzien)kowalski.Kalendarz[DateTime.Parse(date)];

        private void AssertLog(ImportLog log, string employee, string type, string dates, string name)
        {
            // Compares the four fields as one array so a failure shows all of them at once.
            Assert.Equal(new[] { employee, type, dates, name }, new[] { log.Employee, log.OperationType, log.Eventdates, log.EventName });
        }

        [Fact]
        public void PersonalDataFileIsImportedIntoAClosedPeriod()
        {
            var file = Write("wniosek_dane_osobowe_1.xml", $"<import>{Dictionary}</import>");
            helper.ImportDanychKadrowych(file, ImportFolder);
            // true is the closed-period flag; Firma only records the file name and flag.
            Assert.Equal(Tuple.Create(file, true), Firma.ZaimportowaneDaneKadrowe.Single());
            // The dates column for personal data is today's date in the current culture's default
            // format, not a date from the file.
            AssertLog(Logs().Single(), "Kowalski Jan", "Dane kadrowe", DateTime.Today.ToString(), "Aktualizacja danych kadrowych");
            AssertMoved(file);
        }

        [Fact]
        public void EventFileIsImportedAndLoggedWithItsDates()
        {
            // begin and end are full timestamps; the log expects them cut to yyyy-MM-dd and joined
            // with " - ".
            var file = Write("wniosek_1.xml", $"<import>{Dictionary}<data><event begin=\"2026-01-05T00:00:00\" end=\"2026-01-09T00:00:00\"/></data></import>");
            helper.ImportZdarzen(file, ImportFolder);
            Assert.Equal(file, Firma.ZaimportowaneZdarzenia.Single());
            AssertLog(Logs().Single(), "Kowalski Jan", "Nowe zdarzenie", "2026-01-05 - 2026-01-09", "Urlop");
            AssertMoved(file);
        }

        [Fact]
        public void HourPatternOnASaturdayLeavesOneSpan()
        {
            // 2026-12-12 is a Saturday, so the day starts non-working; the job is expected to give
            // it a pattern at priority 1 and replace this 06:00 span with the 08:00 to 16:30 one.
            Day("2026-12-12").CzasyPracy.Add(new CzasPracy { Od = DateTime.Parse("2026-12-12 06:00"), Do = DateTime.Parse("2026-12-12 07:00") });
            var file = Write("wzorzec_godziny_1.xml", "<w><kadryId>7</kadryId><data>2026-12-12</data><czas_od>08:00:00</czas_od><czas_do>16:30:00</czas_do></w>");
            helper.WczytajWzorzecGodziny(file, ImportFolder);
            var day = Day("2026-12-12");
            // The file names no pattern, so the job itself is expected to pick the one named here.
            Assert.Equal("Dzień roboczy 8 godz.", day.Wzorzec.Nazwa);
            Assert.Equal(1, day.PriorytetInicjalizacji);
            var span = day.CzasyPracy.Single();
            Assert.Equal(new[] { DateTime.Parse("2026-12-12 08:00"), DateTime.Parse("2026-12-12 16:30") }, new[] { span.Od, span.Do });
            Assert.Equal("Domyślny rodzaj pracy", span.Rodzaj.Nazwa);
            // For hours the dates column holds only the day, and the name column the work kind
            // rather than the pattern.
            AssertLog(Logs().Single(), "Kowalski Jan", "Kalendarz - godziny", "2026-12-12", "Domyślny rodzaj pracy");
            AssertMoved(file);
        }

        /// <summary>
        /// dataDo is inserted as given, so callers can pass a timestamp or empty text.
        /// </summary>
        private string PatternFile(string name, string dataDo) =>
            Write(name, $"<w><kadryId>7</kadryId><data_od>2026-02-02</data_od><data_do>{dataDo}</data_do><nazwa_wzorca>Dzień roboczy 8 godz.</nazwa_wzorca></w>");

        [Fact]
        public void DayPatternCoversItsRange()
        {
            // The end 2026-02-04T00:00:00 must count as a whole day: 2 to 4 February get the
            // pattern, and the 5th stays without one.
            var file = PatternFile("wzorzec_dnia_1.xml", "2026-02-04T00:00:00");
            helper.WczytajWzorzecDnia(file, ImportFolder);
            Assert.Equal("Dzień roboczy 8 godz.", Day("2026-02-04").Wzorzec.Nazwa);
            Assert.Equal(1, Day("2026-02-02").PriorytetInicjalizacji);
            Assert.Null(Day("2026-02-05").Wzorzec);
            AssertLog(Logs().Single(), "Kowalski Jan", "Wzorzec dnia", "2026-02-02 - 2026-02-04", "Dzień roboczy 8 godz.");
            AssertMoved(file);
        }

        [Fact]
        public void PeriodPatternWithoutEndIsOpenEnded()
        {
            // An empty data_do is expected to mean no end: a day as late as 2100-12-31 gets the
            // pattern, the day before data_od does not, and the log shows <Brak> for the end.
            var file = PatternFile("wzorzec_okresowy_1.xml", "");
            helper.WczytajWzorzecokresowy(file, ImportFolder);
            Assert.Equal("Dzień roboczy 8 godz.", Day("2100-12-31").Wzorzec.Nazwa);
            Assert.Null(Day("2026-02-01").Wzorzec);
            AssertLog(Logs().Single(), "Kowalski Jan", "Wzorzec okresowy", "2026-02-02 - <Brak>", "Dzień roboczy 8 godz.");
            AssertMoved(file);
        }

        [Fact]
        public void UnknownPatternIsLoggedAsNoneAndMoved()
        {
            // The pattern name matches nothing in ListaWzorcow, so each job should set nothing,
            // still log <Brak> as the name, and still move its file.
            var dayFile = Write("wzorzec_dnia_2.xml", "<w><kadryId>7</kadryId><data_od>2026-02-02</data_od><data_do/><nazwa_wzorca>Brak takiego</nazwa_wzorca></w>");
            // Same content under the other job's file-name prefix, so both jobs get identical
            // input.
            var periodFile = Write("wzorzec_okresowy_2.xml", File.ReadAllText(dayFile));
            helper.WczytajWzorzecDnia(dayFile, ImportFolder);
            helper.WczytajWzorzecokresowy(periodFile, ImportFolder);
            Assert.Null(Day("2026-02-02").Wzorzec);
            // Sorted so the check does not depend on the order in which Logs returns rows.
            Assert.Equal(new[] { "Wzorzec dnia", "Wzorzec okresowy" }, Logs().Select(l => l.OperationType).OrderBy(t => t));
            Assert.All(Logs(), l => AssertLog(l, "Kowalski Jan", l.OperationType, "2026-02-02 - <Brak>", "<Brak>"));
            AssertMoved(dayFile);
            AssertMoved(periodFile);
        }

        [Fact]
        public void TimeClockEntriesSetEachDay()
        {
            // Two entries for one employee; 2026-12-13 is a Sunday and is still expected to get
            // its span.
            var file = Write("RCP_Godziny_1.xml", "<RCP>"
                + "<Kalendarz><idPracownika>7</idPracownika><dzien>2026-12-10</dzien><start>07:00</start><koniec>15:00</koniec></Kalendarz>"
                + "<Kalendarz><idPracownika>7</idPracownika><dzien>2026-12-13</dzien><start>09:15</start><koniec>12:00</koniec></Kalendarz></RCP>");
            helper.wczytajGodzinyRCP(file, ImportFolder);
            Assert.Equal(DateTime.Parse("2026-12-10 07:00"), Day("2026-12-10").CzasyPracy.Single().Od);
            Assert.Equal(DateTime.Parse("2026-12-13 12:00"), Day("2026-12-13").CzasyPracy.Single().Do);
            // Time-clock log dates hold the day, four spaces, then start and end as given in the
            // file.
            Assert.Equal(new[] { "2026-12-10    07:00 - 15:00", "2026-12-13    09:15 - 12:00" }, Logs().Select(l => l.Eventdates).OrderBy(d => d));
            Assert.All(Logs(), l => AssertLog(l, "Kowalski Jan", "Czas pracy", l.Eventdates, "Domyślny rodzaj pracy"));
            AssertMoved(file);
        }

        [Fact]
        public void DeleteRemovesKnownEventsAndSkipsUnknownOnes()
        {
            // Both events cover the same dates, but only id 5 has a VV_ZDARZENIA row, so removing
            // by period instead of by id would fail the check below.
            kowalski.ListaZdarzen.Add(new Zdarzenie { IdZdarzenia = 4, Poczatek = DateTime.Parse("2026-01-05"), Koniec = DateTime.Parse("2026-01-09") });
            kowalski.ListaZdarzen.Add(new Zdarzenie { IdZdarzenia = 5, Poczatek = DateTime.Parse("2026-01-05"), Koniec = DateTime.Parse("2026-01-09") });
            Sql("INSERT INTO KD.VV_ZDARZENIA VALUES (5, 7, ?)", "E-5");
            // The guids are braced in the file but bare in VV_ZDARZENIA, so the job is expected to
            // strip the braces; E-9 has no row and is skipped without a log.
            var file = Write("DELETE_1.xml", $"<import>{Dictionary}<data>"
                + "<event guid=\"{E-5}\" begin=\"2026-01-05T00:00:00\" end=\"2026-01-09T00:00:00\"/>"
                + "<event guid=\"{E-9}\" begin=\"2026-02-05T00:00:00\" end=\"2026-02-09T00:00:00\"/></data></import>");
            helper.Usunzdarzenie(file, ImportFolder);
            Assert.Equal(4, kowalski.ListaZdarzen.Single().IdZdarzenia);
            // Only the known event is logged, with its dates and the dictionary's event name.
            AssertLog(Logs().Single(), "Kowalski Jan", "Usunięcie zdarzenia", "2026-01-05 - 2026-01-09", "Urlop");
            AssertMoved(file);
        }
    }
}
