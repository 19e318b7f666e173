// Stand-in for the host's scheduling objects, plain and in memory: employees with their calendars,
// days, day schedules and events, time patterns and work-time kinds. The caller supplies them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Scheduling;

namespace Host
{
    /// <summary>
    /// Keeps the items whose field matches the one condition that the importer passes:
    /// "Field=value" or "Field = 'text'".
    /// </summary>
    public class Kolekcja<T>
    {
        protected readonly List<T> Wszystkie;
        protected List<T> Wybrane;
        private Func<T, bool> warunek = item => true;

        public Kolekcja(List<T> wszystkie)
        {
            Wszystkie = wszystkie;
            Wybierz();
        }

        public void UstawWarunki(string warunki)
        {
            var pole = warunki.Substring(0, warunki.IndexOf('=')).Trim();
            var wartosc = warunki.Substring(warunki.IndexOf('=') + 1).Trim();
            if (wartosc.StartsWith("'"))
            {
                wartosc = wartosc.Substring(1, wartosc.Length - 2).Replace("''", "'");
            }
            warunek = item => Convert.ToString(item.GetType().GetProperty(pole).GetValue(item), CultureInfo.InvariantCulture) == wartosc;
            Wybierz();
        }

        protected virtual bool Pasuje(T item) => true;

        protected void Wybierz()
        {
            Wybrane = Wszystkie.Where(item => warunek(item) && Pasuje(item)).ToList();
        }

        public T this[int index] => Wybrane[index];
    }

    public class Pracownicy : Kolekcja<Pracownik>, BravaDexPracownicy
    {
        public Pracownicy(List<Pracownik> wszystkie) : base(wszystkie)
        {
        }

        object BravaDexPracownicy.this[int index] => this[index];
    }

    public class WzorceCzasu : Kolekcja<BravaDexWzorzecCzasu>, BravaDexWzorceCzasu
    {
        public WzorceCzasu(List<BravaDexWzorzecCzasu> wszystkie) : base(wszystkie)
        {
        }

        public int LiczbaWzorcow => Wybrane.Count;
    }

    public class RodzajeCzasuPracy : Kolekcja<BravaDexRodzajCzasuPracy>, BravaDexRodzajeCzasuPracy
    {
        public RodzajeCzasuPracy(List<BravaDexRodzajCzasuPracy> wszystkie) : base(wszystkie)
        {
        }
    }

    /// <summary>
    /// An employee's events; UstawOkres keeps those that overlap the period.
    /// </summary>
    public class Zdarzenia : Kolekcja<Zdarzenie>, BravaDexZdarzenia
    {
        private DateTime od = DateTime.MinValue, @do = DateTime.MaxValue;

        public Zdarzenia(List<Zdarzenie> wszystkie) : base(wszystkie)
        {
        }

        protected override bool Pasuje(Zdarzenie item) => item.Poczatek <= @do && item.Koniec >= od;

        public void UstawOkres(DateTime od, DateTime @do)
        {
            this.od = od;
            this.@do = @do;
            Wybierz();
        }

        public int LiczbaZdarzen => Wybrane.Count;

        public void UsunZdarzenie(object index)
        {
            Wszystkie.Remove(Wybrane[Convert.ToInt32(index)]);
            Wybierz();
        }

        BravaDexZdarzenie BravaDexZdarzenia.this[int index] => this[index];
    }

    public class Nazwany : BravaDexWzorzecCzasu, BravaDexRodzajCzasuPracy
    {
        public string Nazwa { get; set; }
    }

    public class Zdarzenie : BravaDexZdarzenie
    {
        public int IdZdarzenia { get; set; }

        public DateTime Poczatek { get; set; }

        public DateTime Koniec { get; set; }
    }

    public class Pracownik : BravaDexPracownik
    {
        public int IdPracownika { get; set; }

        public string Nazwisko { get; set; }

        public string Imie1 { get; set; }

        public BravaDexKalendarz Kalendarz { get; } = new Kalendarz();

        public List<Zdarzenie> ListaZdarzen { get; } = new List<Zdarzenie>();

        public BravaDexZdarzenia Zdarzenia => new Zdarzenia(ListaZdarzen);
    }

    /// <summary>
    /// One day per date, kept between reads.
    /// </summary>
    public class Kalendarz : BravaDexKalendarz
    {
        private readonly Dictionary<DateTime, Dzien> dni = new Dictionary<DateTime, Dzien>();

        public BravaDexDzien this[DateTime data]
        {
            get
            {
                if (!dni.TryGetValue(data.Date, out var dzien))
                {
                    dni[data.Date] = dzien = new Dzien(data.Date);
                }
                return dzien;
            }
        }

        /// <summary>
        /// Gives each day of the range the pattern and priority; the starting weekday is not used,
        /// as a pattern here has no days of its own.
        /// </summary>
        public void InicjalizacjaKalendarza(DateTime dataOd, DateTime dataDo, BravaDexWzorzecCzasu wzorzec, BravaDexDzienTygodnia dzienStartowy, int priorytet)
        {
            for (var data = dataOd.Date; data <= dataDo.Date; data = data.AddDays(1))
            {
                this[data].UstawWzorzecDnia(wzorzec, priorytet);
            }
        }
    }

    public class CzasPracy
    {
        public DateTime Od { get; set; }

        public DateTime Do { get; set; }

        public BravaDexRodzajCzasuPracy Rodzaj { get; set; }
    }

    /// <summary>
    /// Working Monday to Friday, or once a pattern is set on it.
    /// </summary>
    public class Dzien : BravaDexDzien
    {
        public Dzien(DateTime data)
        {
            Data = data;
        }

        public DateTime Data { get; }

        public BravaDexWzorzecCzasu Wzorzec { get; private set; }

        public int PriorytetInicjalizacji { get; private set; }

        public List<CzasPracy> CzasyPracy { get; set; } = new List<CzasPracy>();

        public bool JestRoboczy => Wzorzec != null || (Data.DayOfWeek != DayOfWeek.Saturday && Data.DayOfWeek != DayOfWeek.Sunday);

        public BravaDexHarmonogramPracy HarmonogramPracy => new HarmonogramPracy(this);

        public void UstawWzorzecDnia(BravaDexWzorzecCzasu wzorzec, int priorytet)
        {
            Wzorzec = wzorzec;
            PriorytetInicjalizacji = priorytet;
        }
    }

    /// <summary>
    /// A copy of the day's spans; ZapiszZmiany stores it on the day.
    /// </summary>
    public class HarmonogramPracy : BravaDexHarmonogramPracy
    {
        private readonly Dzien dzien;
        private readonly List<CzasPracy> pozycje;

        public HarmonogramPracy(Dzien dzien)
        {
            this.dzien = dzien;
            pozycje = new List<CzasPracy>(dzien.CzasyPracy);
        }

        public int IloscPozycji => pozycje.Count;

        public void UsunCzasPracy(int index)
        {
            pozycje.RemoveAt(index);
        }

        public void DodajCzasPracy(DateTime od, DateTime @do, BravaDexRodzajCzasuPracy rodzaj, HourOffset godziny)
        {
            pozycje.Add(new CzasPracy { Od = od, Do = @do, Rodzaj = rodzaj });
        }

        public void ZapiszZmiany()
        {
            dzien.CzasyPracy = new List<CzasPracy>(pozycje);
        }
    }
}
