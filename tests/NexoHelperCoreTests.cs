/*
 * xUnit tests that run NexoHelperCore against an in-memory BazaDanych and check GridRow's two
 * derived properties. xUnit builds a fresh instance for each test. Its constructor builds one item
 * with two receipts, several issues and a reservation, then registers the database, starts Sfera,
 * logs in and resets the static UstawieniaFiltrowania. Each test therefore starts from the same
 * static state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using NexoImporterFakturXML;
using Xunit;

// NexoHelperCore i UstawieniaFiltrowania są statyczne
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Nexo_Dodatek_Towary_Niesprzedajace.Tests
{
    public class NexoHelperCoreTests
    {
        private readonly Magazyn magazyn = new Magazyn { Id = 1, Symbol = "MAG" };
        private readonly Magazyn sklep = new Magazyn { Id = 2, Symbol = "SKLEP" };
        private readonly Asortyment towar = new Asortyment { Id = 7, Symbol = "T1", Nazwa = "Towar", PodstawowaJednostkaMiaryAsortymentu = new JednostkaMiaryAsortymentu { Precyzja = 0 } };
        private readonly GridRow wiersz = new GridRow { TwId = 7 };

        /// <summary>
        /// The stock trace is: 20 pieces in at MAG in September, then out 7, 2 and 3, with a
        /// 5-piece reservation in December. After that, 5 pieces come in at SKLEP and 1 goes out.
        /// </summary>
        public NexoHelperCoreTests()
        {
            // 20 szt. po 10 zł, korekty do 12 (Lp 1) i 15 (Lp 2), 20 zł kosztów dodatkowych: 16 zł/szt.
            Przychod pierwszy = Przyjmij(new DateTime(2025, 9, 1), 20, magazyn, new KosztPrzyjecia { Ilosc = 20, Wartosc = 200, Kurs = 1 });
            // Corrections are added with Lp 2 first. The expected 16 per piece, made of 300 / 20 =
            // 15 plus 20 / 20 = 1, shows that the highest Lp wins, not list order.
            pierwszy.Partia.Przyjecie.KorektyKosztow.Add(new KosztPrzyjecia { Lp = 2, Ilosc = 20, Wartosc = 300, Kurs = 1 });
            pierwszy.Partia.Przyjecie.KorektyKosztow.Add(new KosztPrzyjecia { Lp = 1, Ilosc = 20, Wartosc = 240, Kurs = 1 });
            pierwszy.Partia.Przyjecie.KosztyDodatkowe.Add(new KosztDodatkowy { Wartosc = 20, Kurs = 1 });
            Wydaj(pierwszy, new DateTime(2025, 10, 1), 7);
            Wydaj(pierwszy, new DateTime(2025, 11, 20), 2);
            Wydaj(pierwszy, new DateTime(2025, 12, 10), 5, false);
            Wydaj(pierwszy, new DateTime(2026, 1, 5), 3);

            // 5 szt. po 4,5 EUR przy kursie 2: 9 zł/szt.
            Przychod drugi = Przyjmij(new DateTime(2026, 1, 10), 5, sklep, new KosztPrzyjecia { Ilosc = 5, Wartosc = 22.5m, Kurs = 2 });
            Wydaj(drugi, new DateTime(2026, 1, 20), 1);

            var baza = new BazaDanych { MojaFirma = new Podmiot { NIP = "1234567890", NIPSformatowany = "123-456-78-90", NIPUE = "PL1234567890" } };
            baza.Operatorzy["Szef"] = "tajne";
            baza.Operatorzy["Magazynier"] = null;
            baza.Asortymenty.Add(towar);
            BazaDanych.Umiesc("(local)\\TEST", "Nexo_Firma", baza);

            NexoHelperCore.UruchomSfere("(local)\\TEST", "Nexo_Firma");
            NexoHelperCore.ZalogujOperatoraSfery("Szef", "tajne");

            // The range from 2025-11-15 to 2026-02-10 leaves the October issue of 7 before DataOd.
            // With IdMag = -1, both warehouses count.
            UstawieniaFiltrowania.IdMag = -1;
            UstawieniaFiltrowania.DataOd = new DateTime(2025, 11, 15);
            UstawieniaFiltrowania.DataDo = new DateTime(2026, 2, 10);
        }

        private Przychod Przyjmij(DateTime data, decimal ilosc, Magazyn mag, KosztPrzyjecia koszt)
        {
            var pozycja = new PozycjaDokumentu { Id = towar.Przychody.Count + 1, Dokument = new Dokument { NumerWewnetrzny = new Numer { PelnaSygnatura = "PZ " + data.ToShortDateString() } } };
            var przychod = new Przychod { Data = data, Ilosc = ilosc, Magazyn = mag, Asortyment = towar, Partia = new Partia { Przyjecie = new Przyjecie { Ilosc = ilosc, PozycjaDokumentu = pozycja, KosztPierwotny = koszt } } };
            towar.Przychody.Add(przychod);
            return przychod;
        }

        // wydane == false: rezerwacja, bez dokumentu wydania
        private void Wydaj(Przychod przychod, DateTime data, decimal ilosc, bool wydane = true)
        {
            // A reservation gets no Wydanie. The same object goes into both the receipt's list and
            // the item's Rozchody list.
            var rozchod = new Rozchod { Data = data, Ilosc = ilosc, Magazyn = przychod.Magazyn, Wydanie = wydane ? new PozycjaDokumentu() : null };
            przychod.Rozchody.Add(rozchod);
            towar.Rozchody.Add(rozchod);
        }

        private static string[] Okresy(List<WartoscWgOkresuObj> lista)
        {
            // Each period is formatted as year-month, then the value, with the month unpadded,
            // e.g. 2026-1: 4.
            return lista.Select(x => $"{x.Rok}-{x.Miesiac}: {x.Wartosc}").ToArray();
        }

        [Fact]
        public void LogowanieOperatora_PrzyjmujePoprawneHasloIOdrzucaBledne()
        {
            // A wrong password must surface as ArgumentException with exactly this message.
            var ex = Assert.Throws<ArgumentException>(() => NexoHelperCore.ZalogujOperatoraSfery("Szef", "zle"));
            Assert.Equal("Nieprawidłowa nazwa lub hasło użytkownika.", ex.Message);

            // operator bez hasła loguje się pustym hasłem
            NexoHelperCore.ZalogujOperatoraSfery("Magazynier", "");
            // SqlConnection.Database reads the catalog from the connection string without opening
            // the connection.
            Assert.Equal("Nexo_Firma", NexoHelperCore.sfera.PodajPolaczenie().Database);

            // hasło do bazy nie zostaje w żadnym pliku tymczasowym
            DateTime start = DateTime.UtcNow.AddSeconds(-1);
            NexoHelperCore.UruchomSfere("(local)\\TEST", "Nexo_Firma", false, "sa", "HasloBazy-7f3c");
            // This reads every temp file written since a second before the call, including files
            // written by other processes.
            Assert.DoesNotContain(Directory.GetFiles(Path.GetTempPath()), f => File.GetLastWriteTimeUtc(f) >= start && File.ReadAllText(f).Contains("HasloBazy-7f3c"));
        }

        [Fact]
        public void CzyNipPoprawny_PorownujeNipBezKreskiSpacji()
        {
            Assert.True(NexoHelperCore.czyNipPoprawny("123-456-78-90"));
            Assert.True(NexoHelperCore.czyNipPoprawny("123 456 78 90"));
            Assert.False(NexoHelperCore.czyNipPoprawny("987-654-32-10"));
        }

        [Fact]
        public void SprzedazWgOkresow_SumujeWydaniaMiesiecznieBezRezerwacji()
        {
            // November shows 2. December shows 0, since its 5 pieces are only a reservation.
            // January shows 3 + 1 = 4.
            Assert.Equal(new[] { "2025-11: 2", "2025-12: 0", "2026-1: 4", "2026-2: 0" }, Okresy(NexoHelperCore.SprzedazWgOkresow(wiersz)));

            UstawieniaFiltrowania.IdMag = magazyn.Id;
            // With only MAG, the 1 piece issued at SKLEP drops out of January.
            Assert.Equal(new[] { "2025-11: 2", "2025-12: 0", "2026-1: 3", "2026-2: 0" }, Okresy(NexoHelperCore.SprzedazWgOkresow(wiersz)));

            // data od po dacie do: jeden miesiąc, bez zawieszenia
            UstawieniaFiltrowania.DataOd = new DateTime(2026, 3, 1);
            // Running on a task lets a hang fail the 5-second Wait instead of blocking the test
            // run.
            var wyliczenie = Task.Run(() => Okresy(NexoHelperCore.SprzedazWgOkresow(wiersz)));
            Assert.True(wyliczenie.Wait(5000));
            Assert.Equal(new[] { "2026-3: 0" }, wyliczenie.Result);
        }

        [Fact]
        public void ZapasyWgOkresow_LiczyStanNaKoniecMiesiacaOdPoczatku()
        {
            // Stock counts from the first receipt, not from DataOd. November ends at 20 - 7 - 2 =
            // 11, and December stays 11. January ends at 11 - 3 + 5 - 1 = 12.
            Assert.Equal(new[] { "2025-11: 11", "2025-12: 11", "2026-1: 12", "2026-2: 12" }, Okresy(NexoHelperCore.ZapasyWgOkresow(wiersz)));

            UstawieniaFiltrowania.IdMag = magazyn.Id;
            // MAG alone ends January at 11 - 3 = 8.
            Assert.Equal(new[] { "2025-11: 11", "2025-12: 11", "2026-1: 8", "2026-2: 8" }, Okresy(NexoHelperCore.ZapasyWgOkresow(wiersz)));
        }

        /// <summary>
        /// The reservation is not subtracted. That leaves 20 - 7 - 2 - 3 = 8 at 16, plus 5 - 1 = 4
        /// at 22.5 times 2 / 5 = 9.
        /// </summary>
        [Fact]
        public void WartoscMagazynowa_PozostaleIlosciRazyKosztPoOstatniejKorekcie()
        {
            // przyjęcie z września, sprzed DataOd, wciąż leży na magazynie: 8 szt. po 16 zł + 4 szt. po 9 zł
            Assert.Equal(164m, NexoHelperCore.WartoscMagazynowa(towar.Id));

            UstawieniaFiltrowania.IdMag = magazyn.Id;
            // Dropping SKLEP removes its 4 times 9 = 36 from 164.
            Assert.Equal(128m, NexoHelperCore.WartoscMagazynowa(towar.Id));
        }
    }

    public class GridRowTests
    {
        [Fact]
        public void Wspolczynnik_SprzedazDoStanuAZeroBezStanu()
        {
            // 6 / 4 = 1.5. Zero or negative stock gives 0, not a division.
            Assert.Equal(1.5m, new GridRow { Sprzedano = 6, Stan = 4 }.Wspolczynnik);
            Assert.Equal(0m, new GridRow { Sprzedano = 6, Stan = 0 }.Wspolczynnik);
            Assert.Equal(0m, new GridRow { Sprzedano = 6, Stan = -2 }.Wspolczynnik);
        }

        [Fact]
        public void OstatniaSprzedazTxt_DniOdSprzedazyANullGdyNieSprzedano()
        {
            // The 15 hours do not change the count, because only the dates are compared.
            Assert.Equal(10, new GridRow { OstatniaSprzedaz = DateTime.Today.AddDays(-10).AddHours(15) }.OstatniaSprzedazTxt);
            Assert.Null(new GridRow { OstatniaSprzedaz = DateTime.MinValue }.OstatniaSprzedazTxt);
        }
    }
}
