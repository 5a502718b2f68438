/*
 * Provides the main report window: it looks up stock items in the InsERT Moria data model that
 * have little or no movement over a chosen period, then shows, filters and exports the results.
 * The constructor opens the NexoHelperCore.sfera session and logs the operator in, fills the
 * warehouse and item-group combos, and sends a usage log. "Wylicz" copies the chosen filters into
 * UstawieniaFiltrowania and starts a BackgroundWorker. The worker rebuilds listaDgv, and its
 * completion handler binds the list to the grid through a collection view. Text and range filters
 * are then applied in memory through that view, and the Excel export writes only the rows the view
 * currently shows.
 */
using ApiNexoDodatki;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Mox.ObiektyBiznesowe;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Navigation;
using Forms = System.Windows.Forms;
using ApiNexoDodatki.Helpers;

namespace NexoImporterFakturXML
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Static flag that stays true until kreatorWindow_ContentRendered finishes. While it is
        /// true, UI_Zapisz saves nothing and LadujDGV loads nothing, so the selections made while
        /// controls are filled during start-up are not written back to settings.
        /// </summary>
        private static bool LadowanieUI = true;

        /// <summary>
        /// Replaced by the constructor argument; the rest of the window uses it for the NIP check,
        /// the usage log and the feedback windows.
        /// </summary>
        private string nip = "demo";
        private bool zatrzymano = false;
        private bool demo = false;
        public bool bladSubiekta = false;
        /// <summary>
        /// Result rows of the last calculation. BgWorkerWyliczanie_DoWork replaces it on the worker
        /// thread, and it is read on the UI thread only after RunWorkerCompleted.
        /// </summary>
        public List<GridRow> listaDgv = new List<GridRow>();
        /// <summary>
        /// Default collection view over listaDgv; FiltrujDgv sets its Filter. It stays null until
        /// the first LadujDGV, and FiltrujDgv returns early in that case.
        /// </summary>
        private ICollectionView _listaDgvView;
        /// <summary>
        /// Wired up in the constructor to report progress and support cancellation;
        /// buttonWylicz_Click starts it only when it is not already busy.
        /// </summary>
        BackgroundWorker bgWorkerWyliczanie = new BackgroundWorker();
        /// <summary>
        /// Set only when the running version is lower than the newest known version;
        /// labelZglosBlad_MouseUp then refuses to open the error report.
        /// </summary>
        private bool czyJestNowszaWersja = false;

        //(wyniki workera)
        private string bladWorkera = "";
        /// <summary>
        /// Text that BgWorkerWyliczanie_ProgressChanged copies into labelOpisPrac.
        /// </summary>
        private string opisPrac = "";
 
        /// <summary>
        /// The steps run in a fixed order: the combos can only be filled after the session is open
        /// and the operator is logged in. UI_Wczytaj then needs those filled combos to restore the
        /// saved selections. Each start-up step that fails throws a new Exception whose message
        /// names the failed step, followed by the original message, so the window is never created
        /// half-initialised.
        /// </summary>
        public MainWindow(bool demo, string nip, string podmiot = "", string wersja = "")
        {
            InitializeComponent();
            labelWersja.Text = "Wersja: " + UstawieniaGlobalne.Wersja;

            this.nip = nip;
            this.demo = demo;

            //Wyliczenia w tle
            bgWorkerWyliczanie.DoWork += BgWorkerWyliczanie_DoWork;
            // Runs on the UI thread once DoWork returns, so it is the point where listaDgv and
            // bladWorkera may be read.
            bgWorkerWyliczanie.RunWorkerCompleted += BgWorkerWyliczanie_RunWorkerCompleted;
            bgWorkerWyliczanie.ProgressChanged += BgWorkerWyliczanie_ProgressChanged;
            bgWorkerWyliczanie.WorkerReportsProgress = true;
            bgWorkerWyliczanie.WorkerSupportsCancellation = true;

            try
            {
                NexoHelperCore.UruchomSfere(DanePolaczeniaZeStartu.Serwer, podmiot, DanePolaczeniaZeStartu.Autentykacja, DanePolaczeniaZeStartu.BazaUser, DanePolaczeniaZeStartu.BazaPassword);
            }
            catch (Exception ex)
            {
                throw new Exception("Błąd podczas uruchamiania Sfery Subiekta nexo PRO:\n\n" + ex.Message);
            }

            try
            {
                NexoHelperCore.ZalogujOperatoraSfery(DanePolaczeniaZeStartu.LoginNexo, DanePolaczeniaZeStartu.HasloNexo);
            }
            catch (Exception ex)
            {
                throw new Exception("Błąd podczas logowania operatora nexo:\n\n" + ex.Message);
            }

            try
            {
                wczytajMagazynyDoCombo();
            }
            catch (Exception ex)
            {
                throw new Exception("Błąd podczas wczytywania magazynów:\n" + ex.Message);
            }

            try
            {
                wczytajGrupyTwDoCombo();
            }
            catch (Exception ex)
            {
                throw new Exception("Błąd podczas wczytywania grup asortymentu:\n" + ex.Message);
            }

            try
            {
                // Element 0 of InfoOWersji is treated as the newest published version string. Both
                // strings are parsed as System.Version, so "1.2.10" compares higher than "1.2.9".
                // A value that cannot be parsed is swallowed by the inner catch, and the label
                // stays unchanged.
                if (UstawieniaGlobalne.InfoOWersji != null && UstawieniaGlobalne.InfoOWersji[0] != null)
                {
                    try
                    {
                        Version mojaWersja = new Version(UstawieniaGlobalne.Wersja);
                        Version najnowszaWersja = new Version(UstawieniaGlobalne.InfoOWersji[0]);

                        // Equal versions turn the label green and an older local version turns it
                        // red. A local version newer than InfoOWersji[0] leaves the label colour
                        // unchanged.
                        if (najnowszaWersja == mojaWersja)
                        {
                            labelWersja.Foreground = Brushes.DarkGreen;
                        }
                        else if (mojaWersja < najnowszaWersja)
                        {
                            labelWersja.Foreground = Brushes.DarkRed;
                            labelWersja.Text = labelWersja.Text + " (jest już " + UstawieniaGlobalne.InfoOWersji[0] + ")";
                            czyJestNowszaWersja = true;
                        }
                    }
                    catch
                    {
                        //If z failsafe 
                    }
                }
            }
            catch (Exception ex)
            {

            }

            this.Title = this.Title + $" ({podmiot}, {wersja})";
            // Restores the saved warehouse, group and dates before the first render;
            // kreatorWindow_ContentRendered repeats this.
            UI_Wczytaj();
            // WyslijLog contains no await, so its whole body, including the DNS lookups and the
            // remote call, runs synchronously here before the constructor returns.
            WyslijLog();
        }

        /// <summary>
        /// Runs after the window is first drawn, so the message boxes appear over a visible window.
        /// In demo mode it only warns the user and shows the purchase label. Otherwise a NIP that
        /// does not match the open company ends the process through Environment.Exit(0).
        /// </summary>
        private void kreatorWindow_ContentRendered(object sender, EventArgs e)
        {
            try
            {
                labelOpisPrac.Content = "";
                UI_Wczytaj();

                if (demo)
                {
                    MessageBox.Show("Program działa w wersji testowej.\n\nTo znaczy, że program zamaskuje informacje na temat symbolu i nazwy asortymentu powyżej 3 wyników.\n\nJeśli chcesz skorzystać z pełnej funkcjonalności musisz zakupić licencję.", "Wersja demo", MessageBoxButton.OK, MessageBoxImage.Warning);
                    kupLabel.Visibility = Visibility.Visible;
                }
                else if(!czyNipPoprawny(nip))
                {
                    MessageBox.Show("Podany NIP nie odpowiada numerowi NIP wybranego podmiotu w Subiekcie nexo. Sprawdź poprawność numeru NIP. \n\nAby skorzystaj z wersji demonstracyjnej wpisz \"demo\" w pola NIP i Klucz.", "Błąd", MessageBoxButton.OK, MessageBoxImage.Error);
                    Environment.Exit(0);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd ładowania danych");
            }
            
            // Cleared only here, even after an exception, so from now on UI_Zapisz persists the
            // combos and LadujDGV fills the grid.
            LadowanieUI = false;
        }

        /// <summary>
        /// Collects an IP address, the host name, the database name and the add-on data, and passes
        /// them to UstawieniaGlobalne.ApiZenrilor.WyslijLog. Any failure after the IP step is
        /// swallowed, so logging never stops the window from opening.
        /// </summary>
        private async void WyslijLog()
        {
            string ipAdres = "nie pobrano";

            //1 - spróbuj pobrać Publiczny IP z zenrilor
            try
            {
                // If the remote lookup throws, the catch falls back to the first IPv4 address in
                // this machine's DNS host entry. If none is found, the value stays "nie pobrano".
                ipAdres = UstawieniaGlobalne.ApiZenrilor.GetPublicIP();
            }
            catch
            {
                //2 - nie działa, spróbuj zebrać go lokalnie
                var host = Dns.GetHostEntry(Dns.GetHostName());
                var ipPubliczny = host.AddressList.Where(a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork).FirstOrDefault();

                if (ipPubliczny != null)
                {
                    ipAdres = ipPubliczny.ToString();
                }
            }

            //Zbierz nazwę komputera
            try
            {
                var host = Dns.GetHostEntry(Dns.GetHostName());
                string hostname = host.HostName;

                //Wymagane zebranie danych: nazwa bazy subiekta, nazwa komputera, wersja dodatku
                string nazwaBazy = ((System.Data.Common.DbConnection)NexoHelperCore.sfera.PodajPolaczenie()).Database;

                try
                {
                    var InfoOFirmie = NexoHelperCore.sfera.PodajObiektTypu<InsERT.Moria.Klienci.IPodmioty>().ZnajdzMojaFirme();
                    string nipPodmiotu = InfoOFirmie.Dane.NIPSformatowany;

                    // When the formatted NIP of the company found in the data differs from the one
                    // the user entered, that NIP is appended in brackets to the database name. For
                    // example, database "Firma" becomes "Firma(<company NIP>)", so the log shows
                    // both values.
                    if (nipPodmiotu != nip)
                    {
                        //Nie pasuje NIP podany przez użytkownika do NIPu firmy znalezionej w bazie!
                        nazwaBazy = nazwaBazy + "(" + nipPodmiotu + ")";
                    }
                }
                catch
                {

                }

                UstawieniaGlobalne.ApiZenrilor.WyslijLog(UstawieniaGlobalne.Pobierz_DaneDodatku().Symbol, nip, UstawieniaGlobalne.Wersja, ipAdres, hostname, nazwaBazy);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Saves the combo selections and ends the session before the whole application shuts down,
        /// so closing this window ends the program.
        /// </summary>
        private void kreatorWindow_Closing(object sender, CancelEventArgs e)
        {
            UI_Zapisz();

            NexoHelperCore.ZakonczSfere();

            Application.Current.Shutdown();
        }
        
        private void wczytajMagazynyDoCombo()
        {
            // OrderBy on a bool puts false before true, so non-main warehouses come first, then
            // the main warehouse, each block ordered by Symbol. The synthetic entry with Id -1 is
            // inserted at index 0. Every filter below tests Id > 0, so -1 means "all warehouses".
            var magList = NexoHelperCore.sfera.PodajObiektTypu<InsERT.Moria.ModelOrganizacyjny.IMagazyny>().Dane.Wszystkie().OrderBy(x=>x.MagazynGlowny == true).ThenBy(x=>x.Symbol).ToList();
            magList.Insert(0, new Magazyn() { Id = -1, Symbol = "Wszystkie" });

            // Clearing ItemsSource first makes the combo drop any earlier list before the new one
            // is bound. SelectedValue is the Id, which UI_Wczytaj and buttonWylicz_Click read and
            // write as an int.
            comboBoxMagazyny.ItemsSource = null;
            comboBoxMagazyny.ItemsSource = magList;
            comboBoxMagazyny.SelectedValuePath = "Id";
            comboBoxMagazyny.DisplayMemberPath = "Symbol";
        }
        private void wczytajGrupyTwDoCombo()
        {
            var gList = NexoHelperCore.sfera.PodajObiektTypu<InsERT.Moria.Asortymenty.IGrupyAsortymentu>().Dane.Wszystkie().OrderBy(x=>x.Nazwa).ToList();
            // Id -1 stands for "all groups" in the same way as the warehouse combo; it is never
            // matched against a real group.
            gList.Insert(0, new GrupaAsortymentu() { Id = -1, Nazwa = "Wszystkie" });

            comboBoxGrupyTw.ItemsSource = null;
            comboBoxGrupyTw.ItemsSource = gList;
            comboBoxGrupyTw.SelectedValuePath = "Id";
            comboBoxGrupyTw.DisplayMemberPath = "Nazwa";
        }

        /// <summary>
        /// Each cast is wrapped on its own, so a missing or non-int SelectedValue skips only that
        /// setting while the other one is still saved. Nothing is written while LadowanieUI is
        /// true.
        /// </summary>
        private void UI_Zapisz()
        {
            if (!LadowanieUI)
            {
                try
                {
                    try
                    {
                        Properties.Settings.Default.UI_IdMag = (int)comboBoxMagazyny.SelectedValue;
                    }
                    catch (Exception ex)
                    {

                    }

                    try
                    {
                        Properties.Settings.Default.UI_IdGrupTw = (int)comboBoxGrupyTw.SelectedValue;
                    }
                    catch (Exception ex)
                    {

                    }
                    
                    Properties.Settings.Default.Save();
                }
                catch (Exception ex)
                {

                }
            }
        }
        /// <summary>
        /// Assigning a saved Id that is not in the list leaves the combo without a selection;
        /// buttonWylicz_Click's cast then throws and shows its error box. Dates come from
        /// UstawieniaFiltrowania, not from the saved settings.
        /// </summary>
        private void UI_Wczytaj()
        {
            try
            {
                if (comboBoxMagazyny.Items.Count > 0)
                {
                    comboBoxMagazyny.SelectedValue = Properties.Settings.Default.UI_IdMag;
                }                

                if (comboBoxGrupyTw.Items.Count > 0)
                {
                    comboBoxGrupyTw.SelectedValue = Properties.Settings.Default.UI_IdGrupTw;
                }

                datePickerOd.SelectedDate = UstawieniaFiltrowania.DataOd;
                datePickerDo.SelectedDate = UstawieniaFiltrowania.DataDo;
            }
            catch (Exception ex)
            {

            }
        }
        
        private bool czyNipPoprawny(string nip)
        {
            if (NexoHelperCore.czyNipPoprawny(nip))
                return true;

            return false;
        }

        /// <summary>
        /// Locks or unlocks the grid and every filter input that feeds a calculation, so
        /// UstawieniaFiltrowania cannot change while the worker reads it.
        /// </summary>
        private void StanUI(bool stan)
        {
            dgv.IsEnabled = stan;
            comboBoxGrupyTw.IsEnabled = stan;
            comboBoxMagazyny.IsEnabled = stan;
            datePickerOd.IsEnabled = stan;
            datePickerDo.IsEnabled = stan;
            buttonWylicz.IsEnabled = stan;
        }

        /// <summary>
        /// Copies the current selections into UstawieniaFiltrowania, which the worker reads, and
        /// only then starts the worker. A missing date, a non-numeric day count in
        /// textBoxNiesprzedaneOdDni or a busy worker all end in the catch. That catch shows the
        /// message and unlocks the UI again.
        /// </summary>
        private void buttonWylicz_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                UI_Zapisz();

                UstawieniaFiltrowania.IdMag = (int)comboBoxMagazyny.SelectedValue;
                UstawieniaFiltrowania.IdGrupTw = (int)comboBoxGrupyTw.SelectedValue;
                UstawieniaFiltrowania.DataOd = datePickerOd.SelectedDate.Value;
                UstawieniaFiltrowania.DataDo = datePickerDo.SelectedDate.Value;
                // The day filter is active only when the checkbox is ticked and the box is not
                // blank; otherwise null turns it off in DoWork.
                if (checkBoxNiesprzedane.IsChecked == true && !String.IsNullOrWhiteSpace(textBoxNiesprzedaneOdDni.Text))
                {
                    UstawieniaFiltrowania.NiesprzedaneOdDni = Int32.Parse(textBoxNiesprzedaneOdDni.Text);
                }
                else
                {
                    UstawieniaFiltrowania.NiesprzedaneOdDni = null;
                }
                buttonWylicz.IsEnabled = false;
                StanUI(false);
                labelOpisPrac.Content = "Trwa odpytywanie bazy danych, proszę czekać...";

                if (!bgWorkerWyliczanie.IsBusy)
                {
                    bgWorkerWyliczanie.RunWorkerAsync();
                }
                else
                {
                    throw new Exception("Wątek pobierania danych z bazy nie został jeszcze poprawnie zakończony. Poczekaj na jego dokończenie lub uruchom aplikację ponownie.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd", MessageBoxButton.OK, MessageBoxImage.Error);

                buttonWylicz.IsEnabled = true;
                StanUI(true);
            }
        }
        
        /// <summary>
        /// Runs on a worker thread and must not touch controls. It reports only through listaDgv
        /// and bladWorkera. listaDgv is reset before the query, so after a failure the grid is
        /// loaded with an empty list.
        /// </summary>
        private void BgWorkerWyliczanie_DoWork(object sender, DoWorkEventArgs e)
        {
            bladWorkera = "";

            try
            {
                listaDgv = new List<GridRow>();

                var asortymenty = NexoHelperCore.sfera.PodajObiektTypu<IAsortymenty>();
                var rodzajeAsortymentu = NexoHelperCore.sfera.PodajObiektTypu<IRodzajeAsortymentu>();
                var rodzajUslugowy = rodzajeAsortymentu.DaneDomyslne.Usluga;
                var rodzajUbezPrzechowania = rodzajeAsortymentu.DaneDomyslne.Oplata;
                // Service items and fee items, identified by the default Usluga and Oplata kinds,
                // are excluded, because they have no stock to track.
                var query = asortymenty.Dane.Wszystkie().Where(x => x.Rodzaj.Id != rodzajUslugowy.Id && x.Rodzaj.Id != rodzajUbezPrzechowania.Id);

                if (UstawieniaFiltrowania.IdGrupTw > 0)
                {
                    query = query.Where(x => x.Grupa.Id == UstawieniaFiltrowania.IdGrupTw);
                }

                // The two branches differ only in whether receipts and issues are limited to the
                // chosen warehouse. Stan is receipts up to DataDo minus issues up to DataDo; for
                // example, 10 received and 4 issued gives 6. Sprzedano counts only issues between
                // DataOd and DataDo. Issues count only when Wydanie is set. Each Sum is taken over
                // decimal? so an empty set gives null, which ?? turns into 0.
                if (UstawieniaFiltrowania.IdMag > 0) //Filtr po magazynie
                {
                    // ostatniaSprzedaz takes the latest issue date of any warehouse and any date.
                    // An item with no issue gets DateTime.MinValue from DefaultIfEmpty.
                    listaDgv = query.Select(aso => new
                    {
                        aso,
                        ostatniaSprzedaz = aso.Rozchody.Where(r => r.Wydanie != null).Select(x => x.Data).DefaultIfEmpty(DateTime.MinValue).Max(),
                        sumaPrzychodow = aso.Przychody.Where(p => p.Magazyn.Id == UstawieniaFiltrowania.IdMag && p.Data <= UstawieniaFiltrowania.DataDo).Sum(p => (decimal?)p.Ilosc) ?? 0,
                        sumaRozchodowWOkresie = aso.Rozchody.Where(r => r.Wydanie != null && r.Magazyn.Id == UstawieniaFiltrowania.IdMag && r.Data >= UstawieniaFiltrowania.DataOd && r.Data <= UstawieniaFiltrowania.DataDo).Sum(r => (decimal?)r.Ilosc) ?? 0,
                        sumaRozchodow = aso.Rozchody.Where(r => r.Wydanie != null && r.Magazyn.Id == UstawieniaFiltrowania.IdMag && r.Data <= UstawieniaFiltrowania.DataDo).Sum(r => (decimal?)r.Ilosc) ?? 0,
                        podstawowaJma = aso.PodstawowaJednostkaMiaryAsortymentu
                    }).Select(x => new GridRow()
                    {
                        Rodzaj = x.aso.Rodzaj.Nazwa,
                        Sprzedano = x.sumaRozchodowWOkresie,
                        Stan = x.sumaPrzychodow - x.sumaRozchodow, //Stan wg. magazynu i dla daty od-do, nie wg. obecnego
                        TwId = x.aso.Id,
                        TwSymbol = x.aso.Symbol,
                        TwNazwa = x.aso.Nazwa,
                        TwGrupa = x.aso.Grupa.Nazwa,
                        TwJm = x.podstawowaJma.JednostkaMiary.Symbol,
                        TwDostawcaPodstawowy = x.aso.DaneAsortymentuDostawcyPodstawowego.Podmiot.NazwaSkrocona,
                        OstatniaSprzedaz = x.ostatniaSprzedaz
                    }).ToList();
                }
                else //Cały magazyn
                {
                    listaDgv = query.Select(aso => new
                    {
                        aso,
                        ostatniaSprzedaz = aso.Rozchody.Where(r => r.Wydanie != null).Select(x => x.Data).DefaultIfEmpty(DateTime.MinValue).Max(),
                        sumaPrzychodow = aso.Przychody.Where(p => p.Data <= UstawieniaFiltrowania.DataDo).Sum(p => (decimal?)p.Ilosc) ?? 0,
                        sumaRozchodowWOkresie = aso.Rozchody.Where(r => r.Wydanie != null && r.Data >= UstawieniaFiltrowania.DataOd && r.Data <= UstawieniaFiltrowania.DataDo).Sum(r => (decimal?)r.Ilosc) ?? 0,
                        sumaRozchodow = aso.Rozchody.Where(r => r.Wydanie != null && r.Data <= UstawieniaFiltrowania.DataDo).Sum(r => (decimal?)r.Ilosc) ?? 0,
                        podstawowaJma = aso.PodstawowaJednostkaMiaryAsortymentu
                    }).Select(x => new GridRow()
                    {
                        Rodzaj = x.aso.Rodzaj.Nazwa,
                        Sprzedano = x.sumaRozchodowWOkresie,
                        Stan = x.sumaPrzychodow - x.sumaRozchodow,
                        TwId = x.aso.Id,
                        TwSymbol = x.aso.Symbol,
                        TwNazwa = x.aso.Nazwa,
                        TwGrupa = x.aso.Grupa.Nazwa,
                        TwJm = x.podstawowaJma.JednostkaMiary.Symbol,
                        TwDostawcaPodstawowy = x.aso.DaneAsortymentuDostawcyPodstawowego.Podmiot.NazwaSkrocona,
                        OstatniaSprzedaz = x.ostatniaSprzedaz
                    }).ToList();
                }

                // This filter runs in memory after ToList, on the rows already built.
                if (UstawieniaFiltrowania.NiesprzedaneOdDni != null) //Niesprzedane od (dni): nigdy niesprzedane zostają
                {
                    // OstatniaSprzedazTxt is compared as a nullable int, and null is replaced by
                    // Int32.MaxValue so that it passes any threshold. For example, with a
                    // threshold of 90 a row with 120 stays, a row with 30 is dropped, and a row
                    // with null stays.
                    listaDgv = listaDgv.Where(x => (x.OstatniaSprzedazTxt ?? Int32.MaxValue) >= UstawieniaFiltrowania.NiesprzedaneOdDni).ToList();
                }
            }
            catch (Exception ex)
            {
                StringBuilder bladZlozony = new StringBuilder();
                bladZlozony.AppendLine("Błąd:");
                // Walks the InnerException chain from the outer exception inwards, adding one "-
                // message" line per level, so the root cause appears last.
                for (Exception smallEx = ex; smallEx != null; smallEx = smallEx.InnerException) { bladZlozony.AppendLine("- " + smallEx.Message); }

                bladWorkera += bladZlozony.ToString();
            }
        }
        private void BgWorkerWyliczanie_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            labelOpisPrac.Content = opisPrac;
            // The bar is updated only for values from 0 to 100, while the label is always
            // refreshed.
            if (e.ProgressPercentage >= 0 && e.ProgressPercentage <= 100)
            {
                progressBar.Value = e.ProgressPercentage;
            }
        }
        private void BgWorkerWyliczanie_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            buttonWylicz.IsEnabled = true;
            labelOpisPrac.Content = "Zakończono";
            StanUI(true);

            // The error text is shown and then cleared. The grid is reloaded in either case, so
            // after a failure it shows whatever listaDgv holds.
            if (!string.IsNullOrWhiteSpace(bladWorkera))
            {
                MessageBox.Show("Wystąpił błąd podczas pobierania danych z bazy Subiekta:\n\n" + bladWorkera, "Wystąpił błąd pobierania danych", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            bladWorkera = "";

            LadujDGV();
        }

        /// <summary>
        /// Does nothing while LadowanieUI is true. The demo masking runs on the rows before they
        /// are bound. The view's filter is cleared and then rebuilt by FiltrujDgv from the current
        /// filter boxes, so a new result keeps the filters the user has typed.
        /// </summary>
        private void LadujDGV()
        {
            if (!LadowanieUI)
            {
                try
                {
                    labelOpisPrac.Content = "Trwa ładowanie listy z wynikami";

                    DgvUtnijGdyDemo();

                    // GetDefaultView returns the view WPF keeps for this list instance; because
                    // DoWork creates a new list each time, each run gets a fresh view.
                    _listaDgvView = CollectionViewSource.GetDefaultView(listaDgv);
                    _listaDgvView.Filter = null;
                    dgv.ItemsSource = _listaDgvView;
                    dgv.Refresh();

                    FiltrujDgv();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

                labelOpisPrac.Content = "Zakończono wczytywanie";
            }
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                // UseShellExecute lets the system open the link's address with its default
                // handler.
                Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
                e.Handled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        
        private void labelWyslijSugestie_MouseUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                new ZglosSugestieWindow(nip, UstawieniaGlobalne.Pobierz_DaneDodatku(), "").ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void labelZglosBlad_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // While a newer version is known, the error-report window is not opened at all.
            if (czyJestNowszaWersja)
            {
                MessageBox.Show("Przed zgłoszeniem błędu zaktualizuj program do najnowszej wersji", "Zaktualizuj program", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            
            try
            {
                new ZglosBladWindow(nip, UstawieniaGlobalne.Pobierz_DaneDodatku(), "").ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The button sits inside a grid row, so its DataContext is that row's GridRow. The chart
        /// window opens without blocking and is owned by this window. Any failure here is swallowed
        /// silently.
        /// </summary>
        private void buttonWykres_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var btn = sender as Button;
                if (btn != null)
                {
                    var row = btn.DataContext as GridRow;
                    if (row != null)
                    {
                        var winWykres = new WindowWykres(row);
                        winWykres.Owner = this;
                        winWykres.Show();
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void textBoxWyszukaj_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Enter)
            {
                FiltrujDgv();
            }
        }
        /// <summary>
        /// Reads every filter box each time it runs and installs one predicate on the view, and a
        /// row must pass all six tests. Decimal boxes accept a comma as a decimal separator: "1,5"
        /// becomes "1.5" and parses as 1.5 under the invariant culture. An empty or unparsable box
        /// falls back to 0 for "from" and 999999 for "to". Because of that default, a row with Stan
        /// -2 is hidden while textBoxStanOd is empty.
        /// </summary>
        private void FiltrujDgv()
        {
            try
            {
                if (this._listaDgvView == null) return;

                // Text filters are lowered once here and compared with lowered row fields, so
                // matching ignores letter case.
                var wyszukaj = textBoxWyszukaj.Text.ToLowerInvariant();
                string dostawca = textBoxDostawca.Text.ToLowerInvariant();
                decimal wydanoOd, wydanoDo, stanOd, stanDo, wspolczynnikOd, wspolczynnikDo;
                int ostatniaSpOd, ostatniaSpDo;

                wydanoOd = Decimal.TryParse(textBoxWydanoOd.Text.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out wydanoOd) ? wydanoOd : 0.000000m;
                wydanoDo = Decimal.TryParse(textBoxWydanoDo.Text.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out wydanoDo) ? wydanoDo : 999999.000000m;

                stanOd = Decimal.TryParse(textBoxStanOd.Text.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out stanOd) ? stanOd : 0.000000m;
                stanDo = Decimal.TryParse(textBoxStanDo.Text.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out stanDo) ? stanDo : 999999.000000m;

                wspolczynnikOd = Decimal.TryParse(textBoxWspolczynnikOd.Text.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out wspolczynnikOd) ? wspolczynnikOd : 0.000000m;
                wspolczynnikDo = Decimal.TryParse(textBoxWspolczynnikDo.Text.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out wspolczynnikDo) ? wspolczynnikDo : 999999.000000m;

                ostatniaSpOd = Int32.TryParse(textBoxOstatniaSprzedazOd.Text, out ostatniaSpOd) ? ostatniaSpOd : 0;
                ostatniaSpDo = Int32.TryParse(textBoxOstatniaSprzedazDo.Text, out ostatniaSpDo) ? ostatniaSpDo : 999999;

                _listaDgvView.Filter = o =>
                {
                    if (!(o is GridRow)) { return false; }
                    GridRow wiersz = o as GridRow;

                    bool pasujeTekst = true;
                    if (!string.IsNullOrEmpty(wyszukaj))
                    {
                        // The search text matches when it appears in the symbol, the name or the
                        // group; a null field counts as no match.
                        pasujeTekst = (wiersz.TwSymbol?.ToLowerInvariant().Contains(wyszukaj) ?? false) ||
                                (wiersz.TwNazwa?.ToLowerInvariant().Contains(wyszukaj) ?? false) ||
                                (wiersz.TwGrupa?.ToLowerInvariant().Contains(wyszukaj) ?? false);
                    }

                    bool pasujeDostawca = true;
                    if (!string.IsNullOrEmpty(dostawca))
                    {
                        pasujeDostawca = wiersz.TwDostawcaPodstawowy?.ToLowerInvariant().Contains(dostawca) ?? false;
                    }

                    bool pasujeWydano = true;
                    if (wiersz.Sprzedano >= wydanoOd && wiersz.Sprzedano <= wydanoDo)
                    {
                        pasujeWydano = true;
                    }
                    else
                    {
                        pasujeWydano = false;
                    }

                    bool pasujeStan = true;
                    if (wiersz.Stan >= stanOd && wiersz.Stan <= stanDo)
                    {
                        pasujeStan = true;
                    }
                    else
                    {
                        pasujeStan = false;
                    }

                    bool pasujeWspolczynnik = true;
                    if (wiersz.Wspolczynnik >= wspolczynnikOd && wiersz.Wspolczynnik <= wspolczynnikDo)
                    {
                        pasujeWspolczynnik = true;
                    }
                    else
                    {
                        pasujeWspolczynnik = false;
                    }

                    bool pasujeOstatniaSprzedaz = true;
                    // A null day count is treated as 999999. It therefore passes only while the
                    // "to" box is empty or at least 999999.
                    var dniOdSprzedazy = wiersz.OstatniaSprzedazTxt ?? 999999;
                    if (dniOdSprzedazy >= ostatniaSpOd && dniOdSprzedazy <= ostatniaSpDo)
                    {
                        pasujeOstatniaSprzedaz = true;
                    }
                    else
                    {
                        pasujeOstatniaSprzedaz = false;
                    }

                    return pasujeTekst && pasujeDostawca && pasujeWydano && pasujeStan && pasujeWspolczynnik && pasujeOstatniaSprzedaz;
                };

                // Refresh makes the view apply the new predicate at once; the export reads the
                // rows it leaves visible.
                _listaDgvView.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd podczas filtrowania: \n\n" + ex.Message, "Błąd filtrowania", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// In demo mode every row from index 3 on gets "demo" as its symbol and name; for example,
        /// with 5 rows, rows 3 and 4 are masked. The rows are changed in place, so the masked
        /// values also reach the chart window and the export.
        /// </summary>
        private void DgvUtnijGdyDemo()
        {
            if (demo)
            {
                for (int i = 0; i < listaDgv.Count; i++)
                {
                    if (i >= 3)
                    {
                        listaDgv[i].TwSymbol = "demo";
                        listaDgv[i].TwNazwa = "demo";
                    }
                }
            }
        }

        /// <summary>
        /// Builds the workbook in memory before asking for a file name; cancelling the dialog
        /// simply discards it.
        /// </summary>
        private void menuItemEksportuj_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (OfficeOpenXml.ExcelPackage p = new OfficeOpenXml.ExcelPackage())
                {
                    //Arkusz
                    OfficeOpenXml.ExcelWorksheet ws = p.Workbook.Worksheets.Add("Raport");

                    //Nagłówki
                    int noColumn = 1;
                    // Header order must match the column order of the data loop below.
                    ws.Cells[1, noColumn++].Value = "Rodzaj";
                    ws.Cells[1, noColumn++].Value = "Symbol";
                    ws.Cells[1, noColumn++].Value = "Nazwa";
                    ws.Cells[1, noColumn++].Value = "Grupa";
                    ws.Cells[1, noColumn++].Value = "Dostawca";
                    ws.Cells[1, noColumn++].Value = "Wydano";
                    ws.Cells[1, noColumn++].Value = "J.m.";
                    ws.Cells[1, noColumn++].Value = "Stan";
                    ws.Cells[1, noColumn++].Value = "Współczynnik";
                    ws.Cells[1, noColumn++].Value = "Ostatnia sprzedaż (dni)";

                    //Dane
                    for (int i = 0; i < dgv.Items.Count; i++)
                    {
                        var value = dgv.Items[i] as GridRow;
                        if (value != null)
                        {
                            noColumn = 1;
                            ws.Cells[i + 2, noColumn++].Value = value.Rodzaj;
                            ws.Cells[i + 2, noColumn++].Value = value.TwSymbol;
                            ws.Cells[i + 2, noColumn++].Value = value.TwNazwa;
                            ws.Cells[i + 2, noColumn++].Value = value.TwGrupa;
                            ws.Cells[i + 2, noColumn++].Value = value.TwDostawcaPodstawowy;
                            ws.Cells[i + 2, noColumn++].Value = value.Sprzedano;
                            ws.Cells[i + 2, noColumn++].Value = value.TwJm;
                            ws.Cells[i + 2, noColumn++].Value = value.Stan;
                            ws.Cells[i + 2, noColumn++].Value = value.Wspolczynnik;
                            ws.Cells[i + 2, noColumn++].Value = value.OstatniaSprzedazTxt;
                        }
                    }

                    using (Forms.SaveFileDialog fd = new Forms.SaveFileDialog())
                    {
                        fd.Filter = "Excel|*.xlsx";
                        fd.Title = "Zapisz raport towarów";
                        fd.FileName = "Towary słabo rotujące";

                        if (fd.ShowDialog() == Forms.DialogResult.OK)
                        {
                            p.SaveAs(new FileInfo(fd.FileName));

                            MessageBox.Show("Zapisano", "", MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd eksportu danych", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void Hyperlink_Kup_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                Process.Start(new ProcessStartInfo(UstawieniaGlobalne.LinkKup) { UseShellExecute = true });
                e.Handled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Hyperlink_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Process.Start(UstawieniaGlobalne.LinkKup);
                e.Handled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void buttonFiltruj_Click(object sender, RoutedEventArgs e)
        {
            FiltrujDgv();
        }

        #region WALIDACJE
        /// <summary>
        /// Accepts a digit; one decimal separator, either '.' or ','; or a single '-' typed at the
        /// very start. Any other input is rejected by setting Handled. For example, in "12.5" a
        /// further ',' is refused, and '-' is refused unless the caret is at index 0 and no '-'
        /// exists yet.
        /// </summary>
        private void NumericTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null)
            {
                return;
            }

            String textBoxText = textBox.Text;
            String newText = e.Text;

            if (char.IsDigit(newText[0]))
            {
                // only decimal digits are added to the text? ok.
                e.Handled = false;
                return;
            }
            else if (newText == "." || newText == ",")
            {
                if (textBoxText.Contains(".") || textBoxText.Contains(","))
                {
                    // if the text already contains a decimal point? Forget it!
                    e.Handled = true;
                    return;
                }
                else
                {
                    e.Handled = false;
                    return;
                }
            }
            else if (newText == "-")
            {
                if (textBox.CaretIndex != 0 || textBoxText.Contains("-"))
                {
                    // if the cursor is not at the begining of the text,
                    // the minus sign is not allowed
                    e.Handled = true;
                    return;
                }
                else
                {
                    e.Handled = false;
                    return;
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// Space is blocked at key level, so no space character reaches a numeric box.
        /// </summary>
        private void NumericTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }           
        }

        /// <summary>
        /// Builds the text as it would look after the paste, by removing the selection and
        /// inserting at the caret. The paste is cancelled unless that text parses as a number in
        /// the current culture. A paste that is not a string is always cancelled.
        /// </summary>
        private void NumericTextBox_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            if (e.DataObject.GetDataPresent(typeof(System.String)))
            {
                String text = (String)e.DataObject.GetData(typeof(System.String));

                TextBox tb = sender as TextBox;
                String resultText = tb.Text.Remove(tb.SelectionStart, tb.SelectionLength).Insert(tb.CaretIndex, text);

                Decimal dec;
                if (!(Decimal.TryParse(resultText,
                    System.Globalization.NumberStyles.Float,
                    CultureInfo.CurrentCulture, out dec)))
                {
                    e.CancelCommand();
                }
            }
            else
            {
                e.CancelCommand();
            }
        }
        #endregion
    }
}
