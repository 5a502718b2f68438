/*
 * Wraps one connection to the Sfera business API and the queries run through it: UruchomSfere
 * opens the connection, ZalogujOperatoraSfery logs an operator in and caches the manager objects,
 * and ZakonczSfere closes it again. The query methods read stock receipts and issues of one
 * assortment item through the cached assortment manager, filtered by the shared
 * UstawieniaFiltrowania dates and warehouse id. SprzedazWgOkresow and ZapasyWgOkresow both return
 * one entry per calendar month through UzupelnijPusteOkresy, while WartoscMagazynowa sums the
 * remaining quantity of each receipt times its unit cost. Calls must follow the order connect, log
 * in, query, because the managers stay null until login.
 */
using InsERT.Moria.API;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.Dokumenty;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.Kasa;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Moria.Slowniki;
using InsERT.Mox.ObiektyBiznesowe;
using InsERT.Mox.Product;
using LiveCharts;
using LiveCharts.Wpf;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data.Common;

namespace NexoImporterFakturXML
{
    public static class NexoHelperCore
    {
        /// <summary>
        /// One shared exception instance, thrown by ZalogujOperatoraSfery when no connection is
        /// open.
        /// </summary>
        private static Exception brakSfery = new Exception("Nie można wykonać operacji, ponieważ sfera nie jest uruchomiona.");

        /// <summary>
        /// These manager fields stay null until ZalogujOperatoraSfery fills them; the query methods
        /// and czyNipPoprawny dereference them without checks.
        /// </summary>
        private static IPodmioty managerPodmiotow = null;
        private static IAsortymenty managerAsortymentow = null;

        private static IStawkiVat managerVat = null;
        private static IPanstwa managerPanstw = null;

        private static IJednostkiMiar managerJM = null;
        private static IRodzajeAsortymentu managerRodzajuAsortymentu = null;

        private static ISzablonyAsortymentu szablony = null;

        private static IFormyPlatnosci managerFormyPlatnosci = null;

        private static IDokumentySprzedazy spDokManager = null;
        private static IDokumentyZakupu zakDokManager = null;

        private static IPrzyjeciaZewnetrzne pzManager = null;
        private static IWydaniaZewnetrzne wzManager = null;

        private static IZamowieniaDoDostawcow zdManager = null;
        private static IZamowieniaOdKlientow zkManager = null;

        private static ISposobyDostaw sposobyDostawManager = null;

        /// <summary>
        /// Null whenever no connection is open; only UruchomSfere and ZakonczSfere change it.
        /// </summary>
        public static Uchwyt sfera { get; private set; }

        public static System.ComponentModel.BackgroundWorker Worker { get; set; }

        /// <summary>
        /// Any previous connection is closed first, so at most one handle is held by this class at
        /// a time.
        /// </summary>
        public static void UruchomSfere(string serwer, string baza, bool autentykacja = true, string user = "sa", string pass = "")
        {
            ZakonczSfere();

            DanePolaczenia DanePolaczeniaJawne;
            // The connection data are passed through a temporary startup file: written, read back,
            // then deleted.
            string tmpStartPath = System.IO.Path.GetTempFileName();
            // GetTempFileName normally creates the file itself; the file is created here only if
            // it is missing.
            if (!System.IO.File.Exists(tmpStartPath))
                System.IO.File.Create(tmpStartPath).Dispose();

            try
            {
                DanePolaczeniaJawne = DanePolaczenia.Jawne(serwer, baza, autentykacja, user, pass, false);
                DanePolaczeniaJawne.ZapiszDoTestowegoPlikuStartowego(tmpStartPath);
                DanePolaczeniaJawne = DanePolaczenia.WczytajZTestowegoPlikuStartowego(tmpStartPath);
            }
            finally
            {
                // Runs even if building or writing the connection data throws, so the temporary
                // file is not left behind.
                System.IO.File.Delete(tmpStartPath);
            }

            // DostepDoUI is set to false, so the connection manager is used without its user
            // interface.
            var MenadzerPolaczen = new MenedzerPolaczen
            {
                DostepDoUI = false
            };

            sfera = MenadzerPolaczen.Polacz(DanePolaczeniaJawne, ProductId.Subiekt);

        }

        /// <summary>
        /// Requires UruchomSfere to have run first; otherwise the shared brakSfery exception is
        /// thrown.
        /// </summary>
        public static void ZalogujOperatoraSfery(string login, string loginPass)
        {
            if (sfera != null)
            {
                // The password is checked before logging in, so a wrong login raises
                // ArgumentException and leaves the cached managers unchanged.
                if(!sfera.SprawdzHaslo(login, loginPass))
                {
                    throw new ArgumentException("Nieprawidłowa nazwa lub hasło użytkownika.");
                }

                // An empty password is passed on as null to ZalogujOperatora.
                if (loginPass == "")
                    loginPass = null;

                sfera.ZalogujOperatora(login, loginPass);
                // From here every manager is fetched from the logged-in handle; later calls on
                // this class rely on these fields being set.
                managerPodmiotow = sfera.PodajObiektTypu<IPodmioty>();
                managerAsortymentow = sfera.PodajObiektTypu<IAsortymenty>();

                managerVat = sfera.PodajObiektTypu<IStawkiVat>();
                managerPanstw = sfera.PodajObiektTypu<IPanstwa>();

                managerJM = sfera.PodajObiektTypu<IJednostkiMiar>();
                managerRodzajuAsortymentu = sfera.PodajObiektTypu<IRodzajeAsortymentu>();

                szablony = sfera.PodajObiektTypu<ISzablonyAsortymentu>();

                managerFormyPlatnosci = sfera.PodajObiektTypu<IFormyPlatnosci>();

                spDokManager = sfera.PodajObiektTypu<IDokumentySprzedazy>();
                zakDokManager = sfera.PodajObiektTypu<IDokumentyZakupu>();
                pzManager = sfera.PodajObiektTypu<IPrzyjeciaZewnetrzne>();
                wzManager = sfera.PodajObiektTypu<IWydaniaZewnetrzne>();
                zdManager = sfera.PodajObiektTypu<IZamowieniaDoDostawcow>();
                zkManager = sfera.PodajObiektTypu<IZamowieniaOdKlientow>();
                sposobyDostawManager = sfera.PodajObiektTypu<ISposobyDostaw>();
               

            }
            else
                throw brakSfery;

        }

   

        /// <summary>
        /// Closing errors are swallowed, and the handle is set to null even if Close or Dispose
        /// throws, so a new UruchomSfere can always proceed.
        /// </summary>
        public static void ZakonczSfere()
        {
            if (sfera != null)
            {
                try
                {
                    if (sfera != null)
                    {
                        // The database connection is closed before the handle itself is disposed.
                        sfera.PodajPolaczenie().Close();
                        sfera.Dispose();
                    }
                }
                catch { }
                sfera = null;
            }
        }

        /// <summary>
        /// After removing spaces and dashes, the input is accepted if it occurs as a substring of
        /// the own company's NIP, formatted NIP or EU NIP, for example "123-456-78-90" becomes
        /// "1234567890".
        /// </summary>
        public static bool czyNipPoprawny(string nip)
        {
            nip = nip.Replace(" ", "").Replace("-","");
            IMojaFirma mojaFirma = managerPodmiotow.ZnajdzMojaFirme();

            if(mojaFirma.Dane.NIP.Contains(nip) || mojaFirma.Dane.NIPSformatowany.Contains(nip) || mojaFirma.Dane.NIPUE.Contains(nip))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Trims, drops dashes and spaces, then removes ASCII letters only: "PL 123-456" gives
        /// "123456"; other characters stay.
        /// </summary>
        private static string NIP_SameCyfry(string nip)
        {
            string output = nip.Trim().Replace("-", "").Replace(" ", "");
            Regex nonNumeric = new Regex("[a-zA-Z]");
            return nonNumeric.Replace(output, "");
        }

        /// <summary>
        /// Sold quantity per month of one item: issues that have a Wydanie within DataOd..DataDo,
        /// optionally limited to one warehouse.
        /// </summary>
        public static List<WartoscWgOkresuObj> SprzedazWgOkresow(GridRow daneTw)
        {
            List<WartoscWgOkresuObj> sprzedazWgOkresow = new List<WartoscWgOkresuObj>();
            try
            {
                // First throws when no item has this id; the catch below rethrows it as a plain
                // Exception carrying only the message.
                var towar = managerAsortymentow.Dane.Wszystkie().First(x => x.Id == daneTw.TwId);
                var rozchody = towar.Rozchody.Where(r => r.Wydanie != null && r.Data >= UstawieniaFiltrowania.DataOd && r.Data <= UstawieniaFiltrowania.DataDo);

                // IdMag greater than zero restricts to that warehouse; zero or less means all
                // warehouses.
                if(UstawieniaFiltrowania.IdMag > 0)
                {
                    rozchody = rozchody.Where(x => x.Magazyn.Id == UstawieniaFiltrowania.IdMag);
                }

                // Quantities are summed per year and month; the descending sort is undone by
                // UzupelnijPusteOkresy, which returns months in ascending order.
                sprzedazWgOkresow = rozchody.GroupBy(r => new { r.Data.Year, r.Data.Month })
                                            .Select(gr => new WartoscWgOkresuObj { Rok = gr.Key.Year, Miesiac = gr.Key.Month, Wartosc = gr.Select(x => x.Ilosc).DefaultIfEmpty().Sum() })
                                            .OrderByDescending(x => x.Rok).ThenByDescending(x => x.Miesiac)
                                            .ToList();
            }
            catch (Exception ex)
            {
                throw new Exception("Błąd błąd pobierania danych z bazy Subiekta: " + ex.Message);
            }

            // Months with no issues are added with value 0.
            sprzedazWgOkresow = UzupelnijPusteOkresy(sprzedazWgOkresow);

            return sprzedazWgOkresow;

        }

        /// <summary>
        /// Stock level of one item at the end of each month in the filter range, counted from all
        /// history, not only from DataOd.
        /// </summary>
        public static List<WartoscWgOkresuObj> ZapasyWgOkresow(GridRow daneTw)
        {
            List<WartoscWgOkresuObj> zapasyWgOkresow = new List<WartoscWgOkresuObj>();
            try
            {
                var towar = managerAsortymentow.Dane.Wszystkie().First(x => x.Id == daneTw.TwId);
                // The list is empty here, so this only builds the skeleton of every month with
                // value 0, which the loop then fills.
                zapasyWgOkresow = UzupelnijPusteOkresy(zapasyWgOkresow);
                foreach (WartoscWgOkresuObj miesiac in zapasyWgOkresow)
                {
                    // stan magazynowy towaru na koniec danego miesiąca
                    DateTime dataKoncaOkresu = new DateTime(miesiac.Rok, miesiac.Miesiac, 1).AddMonths(1).AddDays(-1);


                    decimal przychody = 0;
                    if(UstawieniaFiltrowania.IdMag > 0)
                    {
                        // Cumulative receipts up to the month end, in the chosen warehouse only.
                        przychody = towar.Przychody
                                .Where(p => p.Magazyn.Id == UstawieniaFiltrowania.IdMag && p.Data <= dataKoncaOkresu)
                                .Select(p => p.Ilosc)
                                .DefaultIfEmpty()
                                .Sum();
                    }
                    else
                    {
                        przychody = towar.Przychody
                                .Where(p => p.Data <= dataKoncaOkresu)
                                .Select(p => p.Ilosc)
                                .DefaultIfEmpty()
                                .Sum();
                    }
                    decimal rozchody = 0;

                    if(UstawieniaFiltrowania.IdMag > 0)
                    {
                        // Cumulative issues up to the month end; only entries with a Wydanie are
                        // counted, as in SprzedazWgOkresow.
                        rozchody = towar.Rozchody
                                .Where(r => r.Wydanie != null && r.Magazyn.Id == UstawieniaFiltrowania.IdMag && r.Data <= dataKoncaOkresu)
                                .Select(r => r.Ilosc)
                                .DefaultIfEmpty()
                                .Sum();
                    }
                    else
                    {
                        rozchody = towar.Rozchody
                                .Where(r => r.Wydanie != null && r.Data <= dataKoncaOkresu)
                                .Select(r => r.Ilosc)
                                .DefaultIfEmpty()
                                .Sum();
                    }

                    // Stock at month end is all receipts minus all issues up to that date.
                    miesiac.Wartosc = przychody - rozchody;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Błąd błąd pobierania danych z bazy Subiekta: " + ex.Message);
            }

            return zapasyWgOkresow;

        }

        /// <summary>
        /// Returns one entry per month from DataOd's month to DataDo's month inclusive, taking the
        /// value from the first matching entry of the input list and 0 otherwise.
        /// </summary>
        private static List<WartoscWgOkresuObj> UzupelnijPusteOkresy(List<WartoscWgOkresuObj> lista)
        {
            // rozpoczynam listę dodając do niej każdy miesiąc w okresie dat.
            // później wykonuję pętlę aby przypisać właściwe wartości dla danego okresu

            int rok = UstawieniaFiltrowania.DataOd.Year;
            int miesiac = UstawieniaFiltrowania.DataOd.Month;
            int rokDo = UstawieniaFiltrowania.DataDo.Year;
            int miesiacDo = UstawieniaFiltrowania.DataDo.Month;
            var wszystkieOkresy = new List<WartoscWgOkresuObj>();

            // Loops while before the final month: for November to February it adds November,
            // December and January, rolling the year after month 12.
            while (rok < rokDo || (rok == rokDo && miesiac < miesiacDo))
            {
                wszystkieOkresy.Add(new WartoscWgOkresuObj { Rok = rok, Miesiac = miesiac, Wartosc = 0 });
                if (miesiac == 12)
                {
                    rok++;
                    miesiac = 1;
                }
                else
                    miesiac++;
            }
            // Adds the final month; if DataOd is after DataDo the loop does not run and only
            // DataOd's month is returned.
            wszystkieOkresy.Add(new WartoscWgOkresuObj { Rok = rok, Miesiac = miesiac, Wartosc = 0 });

            foreach (var okres in wszystkieOkresy)
            {
                WartoscWgOkresuObj wartZlisty = lista.FirstOrDefault(x => x.Rok == okres.Rok && x.Miesiac == okres.Miesiac);
                if (wartZlisty != null)
                    okres.Wartosc = wartZlisty.Wartosc;
            }

            return wszystkieOkresy;
        }

        /// <summary>
        /// Stock value of one item as of DataDo: for each receipt, the quantity not yet issued
        /// times its unit cost, summed over all receipts.
        /// </summary>
        public static decimal WartoscMagazynowa(int asorId)
        {
            try
            {
                var towar = managerAsortymentow.Dane.Wszystkie().First(x => x.Id == asorId);
                var przychody = towar.Przychody.Where(x => x.Data <= UstawieniaFiltrowania.DataDo);

                if(UstawieniaFiltrowania.IdMag > 0)
                {
                    // ToList materializes the warehouse-filtered receipts before the query below.
                    przychody = towar.Przychody.Where(x => x.Magazyn.Id == UstawieniaFiltrowania.IdMag && x.Data <= UstawieniaFiltrowania.DataDo).ToList();
                }

                // Worked example: 10 units received at cost 100 with rate 1 gives 10 per unit;
                // additional costs of 20 over 10 units add 2; with 4 issued, 6 remain, worth 6 ×
                // 12 = 72.
                return (from przychod in przychody
                        let przyjecie = przychod.Partia.Przyjecie
                        let zwrot = przychod.Zwrot
                        let pozycjaDokumentu = zwrot?.PozycjaDokumentu ?? przyjecie.PozycjaDokumentu
                        let kosztPrzyjecia = przyjecie.KorektyKosztow?.OrderByDescending(k => k.Lp)?.FirstOrDefault() ?? przyjecie.KosztPierwotny
                        let kosztyDodatkowe = przyjecie.KosztyDodatkowe.Select(koszt => koszt.Wartosc * koszt.Kurs / przyjecie.Ilosc).DefaultIfEmpty().Sum()
                        let sumaRozchodow = przychod.Rozchody.Where(r => r.Wydanie != null).Select(r => r.Ilosc).DefaultIfEmpty().Sum()
                        let cenaMagazynowa = (kosztPrzyjecia.Ilosc != 0 ? kosztPrzyjecia.Wartosc * kosztPrzyjecia.Kurs / kosztPrzyjecia.Ilosc : 0) + kosztyDodatkowe
                        let precyzjaJednostki = przychod.Asortyment.PodstawowaJednostkaMiaryAsortymentu?.Precyzja ?? przychod.Asortyment.PodstawowaJednostkaMiaryAsortymentu?.JednostkaMiary.Precyzja ?? 3
                        where przychod.Ilosc - sumaRozchodow > 0
                        group new
                        {
                            // Grouping by document position, price, warehouse, item and precision
                            // does not change the result, since all group values are summed into
                            // one figure at the end.
                            IloscPrzychodowana = przychod.Ilosc,
                            IloscDostepna = przychod.Ilosc - sumaRozchodow,
                            CenaMagazynowa = cenaMagazynowa
                        }
                        by new
                        {
                            // For a return receipt the return's document position is used,
                            // otherwise the position of the original receipt.
                            IdPozycji = pozycjaDokumentu.Id,
                            NumerDokumentu = pozycjaDokumentu.Dokument.NumerWewnetrzny.PelnaSygnatura,
                            CenaMagazynowa = cenaMagazynowa,
                            IdMagazynu = przychod.Magazyn.Id,
                            SymbolMagazynu = przychod.Magazyn.Symbol,
                            IdAsortymentu = przychod.Asortyment.Id,
                            SymbolAsortymentu = przychod.Asortyment.Symbol,
                            PrecyzjaJednostki = precyzjaJednostki
                        }
                        into zgrupowane
                        select new
                        {
                            // Only WartoscMagazynowa is read from these fields; the latest cost
                            // correction by Lp replaces the original cost, and a zero cost
                            // quantity gives a base price of 0.
                            IdAsortymentu = zgrupowane.Key.IdAsortymentu,
                            NumerDokumentu = zgrupowane.Key.NumerDokumentu,
                            SymbolMagazynu = zgrupowane.Key.SymbolMagazynu,
                            SymbolAsortymentu = zgrupowane.Key.SymbolAsortymentu,
                            IloscPrzychodowana = zgrupowane.Select(p => p.IloscPrzychodowana).DefaultIfEmpty().Sum(),
                            IloscDostepna = zgrupowane.Select(p => p.IloscDostepna).DefaultIfEmpty().Sum(),
                            CenaMagazynowa = zgrupowane.Key.CenaMagazynowa,
                            WartoscMagazynowa = zgrupowane.Select(p => p.IloscDostepna * p.CenaMagazynowa).DefaultIfEmpty().Sum(),
                            PrecyzjaJednostki = zgrupowane.Key.PrecyzjaJednostki
                        })
                    .Select(x => x.WartoscMagazynowa)
                    .DefaultIfEmpty().Sum();
            }
            catch (Exception exp)
            {
                // As in the other queries, any failure is rethrown as a plain Exception with the
                // original message appended.
                throw new Exception("Błąd błąd pobierania danych z bazy Subiekta: " + exp.Message);
            }
        }
    }
}
