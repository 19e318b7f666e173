/*
 * Applies XML import files to employee records through the Scheduling COM application and records
 * each change through DbHelper. Every public method loads the file with MSXML, reads fields by
 * XPath, acts through application.WybranaFirma, logs with DbHelper.SaveImportLog and moves the
 * file into a backup folder under exportPath. The application and the ADODB connection are set
 * once in the constructor and shared by all methods, and each call builds its own DbHelper over
 * that connection. The move is the last step, so a file whose processing throws stays where it
 * was, even though changes saved before the throw remain.
 */
using System;
using System.Globalization;
using System.IO;
using MSXML2;
using Scheduling;

namespace ePracownikImporter.Data
{
    public class HrDataHelper
    {
        /// <summary>
        /// Target of every import through its WybranaFirma. It is supplied by the caller and only
        /// assigned in the constructor.
        /// </summary>
        Scheduling.Application application;
        /// <summary>
        /// Handed to a new DbHelper in each method, so lookups and log writes all go through this
        /// one connection.
        /// </summary>
        ADODB.Connection adodbConnection;

        public HrDataHelper(Scheduling.Application app, ADODB.Connection conn)
        {
            application = app;
            adodbConnection = conn;
        }

        /// <summary>
        /// Hands the whole file to ImportDanychKadrowychZPliku, then logs one row for the employee
        /// named by the file's first dictionary calendar value, dated today. The XML is loaded here
        /// only to read that value, since the Scheduling import reads the file by path.
        /// </summary>
        public void ImportDanychKadrowych(string filePath, string exportPath)
        {
            var dbHelper = new DbHelper(adodbConnection);

            var doc = new DOMDocument();
            doc.load(filePath);
            
            // The import runs before the log fields are read. If reading them fails afterwards,
            // the data is already imported, but no log row is written and the file is not moved.
            application.WybranaFirma.ImportDanychKadrowychZPliku(filePath, true);

            // The first calendar node under dictionary holds the value used to look up the
            // employee's full name for the log row.
            IXMLDOMNode oDictionary = doc.selectNodes("//dictionary//calendar")[0];

            string employeeFullName = dbHelper.GetEmployeeFullName(oDictionary.text);

            

            // Fixed label passed in the position where other methods pass an event or pattern
            // name.
            string operationType = "Aktualizacja danych kadrowych";

            // DateTime.Today.ToString() formats with the current culture and includes a midnight
            // time part, unlike the ten-character date strings the other methods log.
            dbHelper.SaveImportLog(employeeFullName, "Dane kadrowe", DateTime.Today.ToString(), operationType);

            // exportPath is joined by plain concatenation, so it must end with a separator.
            // File.Move throws if the backup folder is missing or already holds a file of that
            // name.
            File.Move(filePath, exportPath + @"backup\" + Path.GetFileName(filePath));
        }

        /// <summary>
        /// Imports the event file through ImportZdarzenZPliku and writes a single log row. The
        /// employee comes from the first dictionary calendar, the name from the first dictionary
        /// event, and the dates from the first data event only, even if the file holds more.
        /// </summary>
        public void ImportZdarzen (string filePath, string exportPath)
        {
            var dbHelper = new DbHelper(adodbConnection);
            var doc = new DOMDocument();
            doc.load(filePath);

            application.WybranaFirma.ImportZdarzenZPliku(filePath);
            IXMLDOMNode oDictionary = doc.selectNodes("//dictionary//calendar")[0];
            string employeeFullName = dbHelper.GetEmployeeFullName(oDictionary.text);
            oDictionary = doc.selectNodes("//dictionary//event")[0];
            string eventName = oDictionary.text;
            oDictionary = doc.selectNodes("//data//event")[0];
            // Keeps the first ten characters of the begin and end attributes, the yyyy-MM-dd part
            // when the value is an ISO timestamp. A value shorter than ten characters throws
            // ArgumentOutOfRangeException.
            string eventBegin = oDictionary.attributes.getNamedItem("begin").text.Substring(0, 10);
            string eventEnd = oDictionary.attributes.getNamedItem("end").text.Substring(0, 10);
            string eventDates = eventBegin + " - " + eventEnd;
            dbHelper.SaveImportLog(employeeFullName, "Nowe zdarzenie", eventDates, eventName);
            File.Move(filePath, exportPath + @"backup\" + Path.GetFileName(filePath));
        }

        /// <summary>
        /// Replaces one employee's work hours on one day with a single span read from the file.
        /// kadryId picks the employee, data the day, and czas_od and czas_do the start and end. A
        /// non-working day is first turned into a working one, all existing schedule entries are
        /// removed, and the new span is added with the default work type and saved.
        /// </summary>
        public void WczytajWzorzecGodziny (string filePath, string exportPath)
        {
            var dbHelper = new DbHelper(adodbConnection);
            var doc = new DOMDocument();
            string godzina_od, godzina_do;
            doc.load(filePath);
            IXMLDOMNode oKadryId = doc.selectNodes("//kadryId")[0];
            string kadryId = oKadryId.text;
            IXMLDOMNode oData = doc.selectNodes("//data")[0];
            // data keeps ten characters, and czas_od and czas_do below keep five. A time of
            // 08:00:00 becomes 08:00, and the combined date-space-time string is parsed by
            // Convert.ToDateTime with the current culture.
            string data = oData.text.Substring(0, 10);
            IXMLDOMNode oCzasOd = doc.selectNodes("//czas_od")[0];
            godzina_od = oCzasOd.text.Substring(0, 5);
            godzina_od = data + " " + godzina_od;
            IXMLDOMNode oCzasDo = doc.selectNodes("//czas_do")[0];
            godzina_do = oCzasDo.text.Substring(0, 5);
            godzina_do = data + " " + godzina_do;


            Scheduling.BravaDexPracownicy pracownicy = application.WybranaFirma.Pracownicy;
            // int.Parse rejects a non-numeric kadryId with FormatException before anything is
            // changed. pracownicy[0] then takes the first employee matching the filter.
            pracownicy.UstawWarunki("IdPracownika=" + int.Parse(kadryId, CultureInfo.InvariantCulture));
            BravaDexPracownik pracownik = (BravaDexPracownik)pracownicy[0];
            Scheduling.BravaDexDzien dzien = pracownik.Kalendarz[Convert.ToDateTime(data)];
            Scheduling.BravaDexHarmonogramPracy harmonogram = dzien.HarmonogramPracy;
            // A non-working day gets the pattern named 'Dzień roboczy 8 godz.' at one priority
            // above its current one, saved at once.
            if (!dzien.JestRoboczy)
            {
                BravaDexWzorceCzasu oWzorcowCzasu;
                oWzorcowCzasu = application.WybranaFirma.WzorceCzasu;
                oWzorcowCzasu.UstawWarunki("Nazwa = 'Dzień roboczy 8 godz.'");
                dzien.UstawWzorzecDnia(oWzorcowCzasu[0], dzien.PriorytetInicjalizacji + 1);
                harmonogram.ZapiszZmiany();
                // The day and its schedule are read again after saving, so the loop below clears
                // and fills the schedule that the new pattern produced.
                dzien = pracownik.Kalendarz[Convert.ToDateTime(data)];
                harmonogram = dzien.HarmonogramPracy;
            }
            // Removing position 0 until the count reaches zero clears every entry without index
            // shifting, so the added span becomes the day's only entry.
            while (harmonogram.IloscPozycji > 0)
            {
                harmonogram.UsunCzasPracy(0);
            }

            Scheduling.BravaDexRodzajeCzasuPracy rodzaj_czasu;
            rodzaj_czasu = application.WybranaFirma.RodzajeCzasuPracy;
            rodzaj_czasu.UstawWarunki("Nazwa='Domyślny rodzaj pracy'");
            // Both times already carry the day's date. The work type is the first one named
            // 'Domyślny rodzaj pracy'.
            harmonogram.DodajCzasPracy(Convert.ToDateTime(godzina_od), Convert.ToDateTime(godzina_do), rodzaj_czasu[0], Scheduling.HourOffset.FromCurrentDay);
            harmonogram.ZapiszZmiany();

            var operationDate = data;
            // The employee is logged as Nazwisko, a space and Imie1. The date column is data
            // alone, and the last column is the work type's name.
            dbHelper.SaveImportLog($"{pracownik.Nazwisko} {pracownik.Imie1}", "Kalendarz - godziny", operationDate, rodzaj_czasu[0].Nazwa);

            // Move file to export location
            File.Move(filePath, exportPath + @"backup\" + Path.GetFileName(filePath));
        }

        /// <summary>
        /// Applies a named time pattern to one employee's calendar from data_od to data_do, then
        /// logs the range and the pattern name. An empty data_do means an open end: the calendar is
        /// set up to a far sentinel date, and the log shows &lt;Brak&gt; instead.
        /// </summary>
        public void WczytajWzorzecokresowy(string filePath, string exportPath)
        {
            var dbHelper = new DbHelper(adodbConnection);
            var doc = new DOMDocument();

            doc.load(filePath);
            IXMLDOMNode oKadryId = doc.selectNodes("//kadryId")[0];
            string kadryId = oKadryId.text;
            IXMLDOMNode oDataOd = doc.selectNodes("//data_od")[0];
            string dataOd = oDataOd.text.Substring(0, 10);
            IXMLDOMNode oDataDo = doc.selectNodes("//data_do")[0];
            string dataDo = "";
            // Only a non-empty data_do is cut to ten characters. The next check turns the empty
            // case into the sentinel end date.
            if ((!string.IsNullOrEmpty(oDataDo.text)))
            {
                dataDo = oDataDo.text.Substring(0, 10);
            }
            if (dataDo == "")
            {
                dataDo = "2100-12-31";
            }
            IXMLDOMNode oWzorzec = doc.selectNodes("//nazwa_wzorca")[0];
            string wzorzec = oWzorzec.text;
            Scheduling.BravaDexPracownicy pracownicy = application.WybranaFirma.Pracownicy;
            pracownicy.UstawWarunki("IdPracownika=" + int.Parse(kadryId, CultureInfo.InvariantCulture));
            BravaDexPracownik pracownik = (BravaDexPracownik)pracownicy[0];
            // The day at data_od supplies the base priority used for the whole range.
            Scheduling.BravaDexDzien dzien = pracownik.Kalendarz[Convert.ToDateTime(dataOd)];
            Scheduling.BravaDexWzorceCzasu oWzorcowCzasu;
            oWzorcowCzasu = application.WybranaFirma.WzorceCzasu;
            // Doubling single quotes keeps the name one literal inside the filter, so a'b becomes
            // 'a''b'.
            oWzorcowCzasu.UstawWarunki("Nazwa = '" + wzorzec.Replace("'", "''") + "'");
            // An unknown pattern name skips the initialisation and is logged as "<Brak>".
            string nazwaWzorca = "<Brak>";
            if (oWzorcowCzasu.LiczbaWzorcow > 0)
            {
                // Priority one above the day's current priority lets the new pattern override the
                // existing one. Monday is passed as the BravaDexDzienTygodnia starting day.
                pracownik.Kalendarz.InicjalizacjaKalendarza(Convert.ToDateTime(dataOd), Convert.ToDateTime(dataDo), oWzorcowCzasu[0], Scheduling.BravaDexDzienTygodnia.BravaDexPoniedzialek, dzien.PriorytetInicjalizacji + 1);
                nazwaWzorca = oWzorcowCzasu[0].Nazwa;
            }
            // The sentinel becomes <Brak> only for the log, so a data_do given explicitly as that
            // date is shown the same way.
            if (dataDo == "2100-12-31")
            {
                dataDo = "<Brak>";
            }

            var operationDate = dataOd + " - " + dataDo;
            dbHelper.SaveImportLog($"{pracownik.Nazwisko} {pracownik.Imie1}", "Wzorzec okresowy", operationDate, nazwaWzorca);

            // Move file to export location
            File.Move(filePath, exportPath + @"backup\" + Path.GetFileName(filePath));
        }


        
        /// <summary>
        /// Runs the same steps as WczytajWzorzecokresowy, reading the same elements and calling
        /// InicjalizacjaKalendarza the same way. Only the operation label in the log row differs.
        /// </summary>
        public void WczytajWzorzecDnia(string filePath, string exportPath)
        {
            var dbHelper = new DbHelper(adodbConnection);
            var doc = new DOMDocument();
            doc.load(filePath);
            IXMLDOMNode oKadryId = doc.selectNodes("//kadryId")[0];
            string kadryId = oKadryId.text;
            IXMLDOMNode oDataOd = doc.selectNodes("//data_od")[0];
            string dataOd = oDataOd.text.Substring(0, 10);
            IXMLDOMNode oDataDo = doc.selectNodes("//data_do")[0];
            string dataDo = "";
            if ((!string.IsNullOrEmpty(oDataDo.text)))
            {
                dataDo = oDataDo.text.Substring(0, 10);
            }
            if (dataDo == "")
            {
                dataDo = "2100-12-31";
            }
            IXMLDOMNode oWzorzec = doc.selectNodes("//nazwa_wzorca")[0];
            string wzorzec = oWzorzec.text;
            Scheduling.BravaDexPracownicy pracownicy = application.WybranaFirma.Pracownicy;
            pracownicy.UstawWarunki("IdPracownika=" + int.Parse(kadryId, CultureInfo.InvariantCulture));
            BravaDexPracownik pracownik = (BravaDexPracownik)pracownicy[0];
            Scheduling.BravaDexDzien dzien = pracownik.Kalendarz[Convert.ToDateTime(dataOd)];
            Scheduling.BravaDexWzorceCzasu oWzorcowCzasu;
            oWzorcowCzasu = application.WybranaFirma.WzorceCzasu;
            oWzorcowCzasu.UstawWarunki("Nazwa = '" + wzorzec.Replace("'", "''") + "'");
            string nazwaWzorca = "<Brak>";
            if (oWzorcowCzasu.LiczbaWzorcow > 0)
            {
                pracownik.Kalendarz.InicjalizacjaKalendarza(Convert.ToDateTime(dataOd), Convert.ToDateTime(dataDo), oWzorcowCzasu[0], Scheduling.BravaDexDzienTygodnia.BravaDexPoniedzialek, dzien.PriorytetInicjalizacji + 1);
                nazwaWzorca = oWzorcowCzasu[0].Nazwa;
            }
            if (dataDo == "2100-12-31")
            {
                dataDo = "<Brak>";
            }

            string operationDate = dataOd + " - " + dataDo;
            dbHelper.SaveImportLog($"{pracownik.Nazwisko} {pracownik.Imie1}", "Wzorzec dnia", operationDate, nazwaWzorca);

            //Move file to export location
            File.Move(filePath, exportPath + @"backup\" + Path.GetFileName(filePath));
        }

        /// <summary>
        /// Sets work hours for many employee-days from one file, one entry per Kalendarz element,
        /// with the same per-day steps as WczytajWzorzecGodziny and one log row each. Values are
        /// paired by position: the n-th idPracownika, dzien, start and koniec anywhere in the
        /// document form entry n. Each of those lists therefore needs at least as many nodes as
        /// there are Kalendarz elements.
        /// </summary>
        public void wczytajGodzinyRCP(string filePath, string exportPath)
        {
            var dbHelper = new DbHelper(adodbConnection);
            var doc = new DOMDocument();
            string godzina_od, godzina_do;
            doc.load(filePath);
            IXMLDOMNodeList Kalendarze = doc.selectNodes("//Kalendarz");
            int liczbaKalendarzy = Kalendarze.length;

            // Fetched once, then re-filtered with UstawWarunki for each entry.
            Scheduling.BravaDexPracownicy pracownicy = application.WybranaFirma.Pracownicy;
            int index = 0;
            while (index < liczbaKalendarzy)
            {
                // selectNodes runs again for every entry and is indexed by position. Entries are
                // matched by document order, not by their parent element.
                IXMLDOMNode oKadryId = doc.selectNodes("//idPracownika")[index];
                string kadryId = oKadryId.text;
                IXMLDOMNode oData = doc.selectNodes("//dzien")[index];
                string data = oData.text.Substring(0, 10);
                IXMLDOMNode oCzasOd = doc.selectNodes("//start")[index];
                // Unlike in WczytajWzorzecGodziny, start and koniec are used whole, so a value of
                // 08:00:00 keeps its seconds.
                string czas_od = oCzasOd.text;
                godzina_od = data + " " + czas_od;
                IXMLDOMNode oCzasDo = doc.selectNodes("//koniec")[index];
                string czas_do = oCzasDo.text;
                godzina_do = data + " " + czas_do;

                pracownicy.UstawWarunki("IdPracownika=" + int.Parse(kadryId, CultureInfo.InvariantCulture));
                BravaDexPracownik pracownik = (BravaDexPracownik)pracownicy[0];
                Scheduling.BravaDexDzien dzien = pracownik.Kalendarz[Convert.ToDateTime(data)];
                Scheduling.BravaDexHarmonogramPracy harmonogram = dzien.HarmonogramPracy;
                if (!dzien.JestRoboczy)
                {
                    BravaDexWzorceCzasu oWzorcowCzasu;
                    oWzorcowCzasu = application.WybranaFirma.WzorceCzasu;
                    oWzorcowCzasu.UstawWarunki("Nazwa = 'Dzień roboczy 8 godz.'");
                    dzien.UstawWzorzecDnia(oWzorcowCzasu[0], dzien.PriorytetInicjalizacji + 1);
                    harmonogram.ZapiszZmiany();
                    dzien = pracownik.Kalendarz[Convert.ToDateTime(data)];
                    harmonogram = dzien.HarmonogramPracy;
                }
                while (harmonogram.IloscPozycji > 0)
                {
                    harmonogram.UsunCzasPracy(0);
                }


                Scheduling.BravaDexRodzajeCzasuPracy rodzaj_czasu;
                rodzaj_czasu = application.WybranaFirma.RodzajeCzasuPracy;
                rodzaj_czasu.UstawWarunki("Nazwa='Domyślny rodzaj pracy'");
                harmonogram.DodajCzasPracy(Convert.ToDateTime(godzina_od), Convert.ToDateTime(godzina_do), rodzaj_czasu[0], Scheduling.HourOffset.FromCurrentDay);
                harmonogram.ZapiszZmiany();
                // Each entry is saved before the next is read. An exception midway keeps earlier
                // entries saved and logged but leaves the file in place.
                index = index + 1;

                // Date, four spaces, then start, a spaced hyphen and end, for example 08:00 -
                // 16:00 after the date.
                var operationDateTime = data + "    " + czas_od + " - " + czas_do;
                //Log
                dbHelper.SaveImportLog($"{pracownik.Nazwisko} {pracownik.Imie1}", "Czas pracy", operationDateTime, rodzaj_czasu[0].Nazwa);
            }

            // Move file to export location
            File.Move(filePath, exportPath + @"backup\" + Path.GetFileName(filePath));
        }

        /// <summary>
        /// Deletes every event listed under data, each found by its guid attribute.
        /// DbHelper.GetEventByGuid maps the guid to an employee id and an event id, and the
        /// matching event is removed from that employee's Zdarzenia. Guids that do not resolve to
        /// positive ids are skipped without a log row.
        /// </summary>
        public void Usunzdarzenie(string filePath, string exportPath)
        {
            var dbHelper = new DbHelper(adodbConnection);
            var doc = new DOMDocument();

            doc.load(filePath);
            IXMLDOMNodeList events = doc.selectNodes("//data//event");

            foreach (IXMLDOMNode item in events)
            {
                string eventGuid = item.attributes.getNamedItem("guid").text;
                // Braces are stripped, so a braced value reaches GetEventByGuid as the bare guid.
                eventGuid = eventGuid.Replace("{", "");
                eventGuid = eventGuid.Replace("}", "");
                int employeeId = -1;
                int eventId = -1;
                dbHelper.GetEventByGuid(eventGuid, out employeeId, out eventId);
                // Only positive ids from GetEventByGuid go on, and a zero or negative result skips
                // this event.
                if (employeeId > 0 && eventId > 0)
                {
                    Scheduling.BravaDexPracownicy pracownicy = application.WybranaFirma.Pracownicy;
                    pracownicy.UstawWarunki("IdPracownika=" + employeeId);
                    BravaDexPracownik pracownik = (BravaDexPracownik)pracownicy[0];
                    Scheduling.BravaDexZdarzenia zdarzenia = pracownik.Zdarzenia;
                    zdarzenia.UstawWarunki("IdZdarzenia=" + eventId);
                    // A very wide period is set, so the IdZdarzenia filter alone decides which
                    // events are listed.
                    zdarzenia.UstawOkres(Convert.ToDateTime("1800-01-01"), Convert.ToDateTime("2199-12-31"));
                    for (int i = 0; i < zdarzenia.LiczbaZdarzen; i++)
                    {
                        if (zdarzenia[i].IdZdarzenia == eventId)
                        {
                            zdarzenia.UsunZdarzenie(i);

                            // Each deleted event is logged with the first dictionary calendar and
                            // event entries, but with the dates from its own begin and end
                            // attributes.
                            IXMLDOMNode oDictionary = doc.selectNodes("//dictionary//calendar")[0];
                            string employeeFullName = dbHelper.GetEmployeeFullName(oDictionary.text);
                            oDictionary = doc.selectNodes("//dictionary//event")[0];
                            string eventName = oDictionary.text;
                            string eventBegin = item.attributes.getNamedItem("begin").text.Substring(0, 10);
                            string eventEnd = item.attributes.getNamedItem("end").text.Substring(0, 10);
                            string eventDates = eventBegin + " - " + eventEnd;
                            dbHelper.SaveImportLog(employeeFullName, "Usunięcie zdarzenia", eventDates, eventName);
                        }
                    }
                }
            }
            // The file is moved even when no event was found or deleted, as long as nothing threw.
            File.Move(filePath, exportPath + @"backup\" + Path.GetFileName(filePath));
        }


    }
}
