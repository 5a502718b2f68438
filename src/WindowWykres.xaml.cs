/*
 * Shows a stock-item analysis window that charts monthly sales against monthly stock levels and
 * exports the figures to an Excel workbook. It also holds a dictionary lookup helper, shared
 * filter settings and the application startup handler. When the window loads it fetches both
 * monthly lists and the warehouse value from NexoHelperCore and stores the derived totals in
 * fields. The chart drawing and the Excel export both read those fields. Radio buttons pick one of
 * four chart types; the choice is saved in application settings and restored the next time the
 * window is built.
 */
using InsERT;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Microsoft.Win32;
using System.Data;
using static NexoImporterFakturXML.DictionaryExtensions;
using System.IO;
using NexoImporterFakturXML;

using System.Xml.Serialization;

using System.Windows.Interop;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.Linq.Expressions;

using System.ComponentModel.Design;

using System.Windows.Ink;
using System.Xml.Linq;
using System.Security.Principal;
using LiveCharts;
using LiveCharts.Wpf;



namespace NexoImporterFakturXML
{
    /// <summary>
    /// Imported through `using static`, so callers in this file can write `GetValueOrDefault(dict,
    /// key)` as well as the extension form.
    /// </summary>
    internal static class DictionaryExtensions
    {
        // Statyczna metoda rozszerzająca (Extension Method) dla wszystkich słowników
        // Składnia wywołania: słownik.GetValueOrDefault(klucz)
        public static TValue GetValueOrDefault<TKey, TValue>(
            this Dictionary<TKey, TValue> dict,
            TKey key,
            TValue defaultValue = default)
        {
            // A missing key returns the caller's `defaultValue`, or `default(TValue)` when none is
            // given, instead of throwing.
            return dict.TryGetValue(key, out TValue value)
                ? value
                : defaultValue;
        }
    }
    /// <summary>
    /// Process-wide mutable settings shared by every reader; nothing here resets them.
    /// </summary>
    public static class UstawieniaFiltrowania
    {
        public static Int32 IdMag = -1;
        public static Int32 IdGrupTw = -1;
        /// <summary>
        /// Both dates are computed once, when the class is first used, so `DataDo` does not move
        /// forward while the program keeps running.
        /// </summary>
        public static DateTime DataOd = new DateTime(DateTime.Now.Year, 1, 1);
        public static DateTime DataDo = DateTime.Now;

        public static Int32? NiesprzedaneOdDni = null;
        
    }

    /// <summary>
    /// One monthly data point: a year, a month and a value. Both the sales and the stock series use
    /// it.
    /// </summary>
    public class WartoscWgOkresuObj
    {
        public int Rok { get; set; }
        public int Miesiac { get; set; }
        public decimal Wartosc { get; set; }
    }
    /// <summary>
    /// Logika interakcji dla klasy WindowWykres.xaml
    /// </summary>
    public partial class WindowWykres : System.Windows.Window
    {
        /// <summary>
        /// Filled on load; index i of both lists is treated as the same month when charting and
        /// exporting.
        /// </summary>
        List<WartoscWgOkresuObj> ListaSprzedazy = new List<WartoscWgOkresuObj>();
        List<WartoscWgOkresuObj> ListaStanow = new List<WartoscWgOkresuObj>();

        // zmienne do eksportu
        GridRow daneTw;
        /// <summary>
        /// Stays false until the load handler finishes, which stops radio-button events from saving
        /// or redrawing earlier.
        /// </summary>
        bool UI_Loaded;
        decimal sredniPoziomZapasow;
        decimal sumaSprzedazy;
        decimal wskaznikRotacji;
        decimal wartoscMag;
        decimal cenaMag;

        public WindowWykres(GridRow daneTw)
        {
            InitializeComponent();
            this.daneTw = daneTw;
            labelKartotekaInfo.Content = "Asortyment: [" + daneTw.TwSymbol + "] " + daneTw.TwNazwa;

            // The saved value maps 0–3 to the four radio buttons. Any other value leaves all of
            // them unchecked, and `PobierzTypWykresu` then falls back to 0. Setting `IsChecked`
            // here raises `Checked`, but `UI_Loaded` is still false, so nothing is saved or drawn
            // yet.
            int selectedType = Properties.Settings.Default.UI_TypWykresu;
            if (selectedType == 0) radioButtonSlupkowy.IsChecked = true;
            else if (selectedType == 1) radioButtonSlupkowySkumulowany.IsChecked = true;
            else if (selectedType == 2) radioButtonLiniowy.IsChecked = true;
            else if (selectedType == 3) radioButtonLiniowoKolumnowy.IsChecked = true;

            // Okno na środku okna nadrzędnego
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
        }

        private void WindowWykres1_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                ListaSprzedazy = NexoHelperCore.SprzedazWgOkresow(daneTw);
                ListaStanow = NexoHelperCore.ZapasyWgOkresow(daneTw);

                // `Average` throws on an empty list; the catch below then shows the message and
                // closes the window.
                sredniPoziomZapasow = ListaStanow.Select(x => x.Wartosc).Average();
                labelSrednioZapas.Content = "Średni zapas: " + sredniPoziomZapasow.ToString("N2");

                sumaSprzedazy = ListaSprzedazy.Select(x => x.Wartosc).Sum();
                labelSumaSprzedazy.Content = "Suma wydań: " + sumaSprzedazy.ToString("N2");

                wskaznikRotacji = 0;
                // Turnover is total sales divided by average stock, e.g. sales 120 and average
                // stock 40 give 3.00. It stays 0 when average stock is not positive, which avoids
                // dividing by zero.
                if (sredniPoziomZapasow > 0) { wskaznikRotacji = sumaSprzedazy / sredniPoziomZapasow; }
                labelWskaznikRotacji.Content = "Wskaźnik rotacji: " + wskaznikRotacji.ToString("N2");


                wartoscMag = NexoHelperCore.WartoscMagazynowa(daneTw.TwId);
                // Unit warehouse price is value divided by quantity on hand, e.g. value 500 and
                // stock 20 give 25.00. It is 0 when stock is zero or negative.
                cenaMag = daneTw.Stan > 0 ? (wartoscMag / daneTw.Stan) : 0;
                labelCenaMagazynowa.Content = "Cena magazynowa: " + cenaMag.ToString("N2");
                labelWartoscMagazynowa.Content = "Wartość magazynowa: " + wartoscMag.ToString("N2");

                labelStan.Content = "Stan: " + daneTw.Stan.ToString("N2");

                // rysowanie wykresu wg zaznaczonego typu
                UstawTypWykresu(PobierzTypWykresu());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wystąpił błąd:\n\n" + ex.Message);
                this.Close();
            }

            UI_Loaded = true;
        }


        /// <summary>
        /// Builds the x-axis and export label as year-month with a two-digit month, e.g. (2024, 3)
        /// gives "2024-03" and (2024, 11) gives "2024-11".
        /// </summary>
        private string PobierzX(int rok, int miesiac)
        {

            if (miesiac < 10)
            {
                return rok.ToString() + "-0" + miesiac;
            }
            else
            {
                return rok.ToString() + "-" + miesiac;
            }
        }

        /// <summary>
        /// Rebuilds the chart from scratch on every call. It creates new series, empties the axis
        /// labels, then fills series 0 with sales and series 1 with stock. Labels come from the
        /// sales list only, so both series line up by index. Exceptions are swallowed, leaving
        /// whatever the chart already shows.
        /// </summary>
        private void UstawTypWykresu(int typ)
        {

            try
            {
                var lokalneSerie = new SeriesCollection();

                // The label list is replaced rather than cleared, so redrawing with another chart
                // type does not add a second set of month labels.
                chart.AxisX[0].Labels = new List<string>();
                chart.AxisX[0].Separator.Step = 1;
                chart.Series = lokalneSerie;
                chart.Zoom = ZoomingOptions.X;
                // Keeps the y-axis starting at zero, so smaller months are not exaggerated
                // visually.
                chart.AxisY[0].MinValue = 0;


                // Inicjalizacja na typ wykresu
                if (typ == 0)
                {
                    lokalneSerie.Add(new ColumnSeries { Title = "Sprzedaż", Values = new ChartValues<decimal>() });
                    lokalneSerie.Add(new ColumnSeries { Title = "Zapasy", Values = new ChartValues<decimal>() });
                }
                else if (typ == 1)
                {
                    // Percentage stacking draws each month as one column split into the shares of
                    // sales and stock, always totalling 100%.
                    lokalneSerie.Add(new StackedColumnSeries { Title = "Sprzedaż", Values = new ChartValues<decimal>(), StackMode = StackMode.Percentage });
                    lokalneSerie.Add(new StackedColumnSeries { Title = "Zapasy", Values = new ChartValues<decimal>(), StackMode = StackMode.Percentage });
                }
                else if (typ == 2)
                {
                    lokalneSerie.Add(new LineSeries { Title = "Sprzedaż", Values = new ChartValues<decimal>(), LineSmoothness = 0 });
                    lokalneSerie.Add(new LineSeries { Title = "Zapasy", Values = new ChartValues<decimal>(), LineSmoothness = 0 });
                }
                else if (typ == 3)
                {
                    lokalneSerie.Add(new LineSeries { Title = "Sprzedaż", Values = new ChartValues<decimal>(), LineSmoothness = 0 });
                    lokalneSerie.Add(new ColumnSeries { Title = "Zapasy", Values = new ChartValues<decimal>() });
                }

                // Zasilanie danymi lokalnej kolekcji
                for (int i = 0; i < ListaSprzedazy.Count; i++)
                {
                    lokalneSerie[0].Values.Add(ListaSprzedazy[i].Wartosc);
                    chart.AxisX[0].Labels.Add(PobierzX(ListaSprzedazy[i].Rok, ListaSprzedazy[i].Miesiac));
                }

                for (int i = 0; i < ListaStanow.Count; i++)
                {
                    lokalneSerie[1].Values.Add(ListaStanow[i].Wartosc);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Returns the index of the first checked radio button in a fixed order, or 0 when none is
        /// checked. The mapping must match the constructor's.
        /// </summary>
        private int PobierzTypWykresu()
        {
            int typ = 0;
            if (radioButtonSlupkowy.IsChecked == true) { typ = 0; }
            else if (radioButtonSlupkowySkumulowany.IsChecked == true) { typ = 1; }
            else if (radioButtonLiniowy.IsChecked == true) { typ = 2; }
            else if (radioButtonLiniowoKolumnowy.IsChecked == true) { typ = 3; }

            return typ;
        }
        /// <summary>
        /// Both Checked and Unchecked lead here, so a single switch can run the handler twice. Each
        /// run reads the current selection, so the result is the same.
        /// </summary>
        private void radioButton_Checked(object sender, RoutedEventArgs e)
        {
            radioButtonChanged();
        }

        private void radioButton_Unchecked(object sender, RoutedEventArgs e)
        {
            radioButtonChanged();
        }

        private void radioButtonChanged()
        {
            if (UI_Loaded)
            {
                int typ = PobierzTypWykresu();
                try
                {
                    // A failure to save the setting is ignored and the chart is still redrawn.
                    Properties.Settings.Default.UI_TypWykresu = typ;
                    Properties.Settings.Default.Save();
                }
                catch (Exception)
                {
                }

                UstawTypWykresu(typ);
            }

        }

        private void WindowWykres1_Closed(object sender, EventArgs e)
        {
            chart = null;
        }

        #region Eksport szczegółowy do Excela (wszystkie dane)

        private void menuItemEksportuj_Click(object sender, RoutedEventArgs e)
        {
            // Blocks export until loading has finished and the summary fields hold values.
            if (!UI_Loaded || ListaSprzedazy == null || ListaStanow == null)
            {
                MessageBox.Show("Dane nie zostały jeszcze w pełni załadowane.", "Informacja", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            try
            {
                // 'using' zwalnia pakiet z pamięci
                using (var package = new OfficeOpenXml.ExcelPackage())
                {
                    var worksheet = package.Workbook.Worksheets.Add("Dane szczegółowe");

                    // Tytuł i podsumowanie
                    worksheet.Cells[1, 1].Value = "Asortyment:";
                    worksheet.Cells[1, 2].Value = "[" + daneTw.TwSymbol + "] " + daneTw.TwNazwa;
                    worksheet.Cells[1, 1, 1, 2].Style.Font.Bold = true;

                    worksheet.Cells[3, 1].Value = "Podsumowanie";
                    worksheet.Cells[3, 1].Style.Font.Bold = true;

                    // Summary values sit in column B, rows 4–9, with labels in column A. The
                    // format on the next statement targets exactly that range.
                    worksheet.Cells[4, 1].Value = "Suma wydań:"; worksheet.Cells[4, 2].Value = sumaSprzedazy;
                    worksheet.Cells[5, 1].Value = "Średni zapas:"; worksheet.Cells[5, 2].Value = sredniPoziomZapasow;
                    worksheet.Cells[6, 1].Value = "Wskaźnik rotacji:"; worksheet.Cells[6, 2].Value = wskaznikRotacji;
                    worksheet.Cells[7, 1].Value = "Aktualny stan:"; worksheet.Cells[7, 2].Value = daneTw.Stan;
                    worksheet.Cells[8, 1].Value = "Cena magazynowa:"; worksheet.Cells[8, 2].Value = cenaMag;
                    worksheet.Cells[9, 1].Value = "Wartość magazynowa:"; worksheet.Cells[9, 2].Value = wartoscMag;

                    // Formatowanie liczb w podsumowaniu (2 miejsca po przecinku)
                    worksheet.Cells[4, 2, 9, 2].Style.Numberformat.Format = "0.00";

                    // Dane miesięczne (Sprzedaż oraz Zapasy naprzeciwko siebie)
                    worksheet.Cells[11, 1].Value = "Dane miesięczne";
                    worksheet.Cells[11, 1].Style.Font.Bold = true;

                    // Nagłówki tabeli
                    worksheet.Cells[12, 1].Value = "Okres";
                    worksheet.Cells[12, 2].Value = "Sprzedaż";
                    worksheet.Cells[12, 3].Value = "Zapas";
                    worksheet.Cells[12, 1, 12, 3].Style.Font.Bold = true;

                    // Wypełnianie wierszy danymi
                    for (int i = 0; i < ListaSprzedazy.Count; i++)
                    {
                        // Dane tabeli zaczynają się w wierszu 13
                        int row = i + 13;

                        worksheet.Cells[row, 1].Value = PobierzX(ListaSprzedazy[i].Rok, ListaSprzedazy[i].Miesiac);
                        worksheet.Cells[row, 2].Value = ListaSprzedazy[i].Wartosc;

                        // Sprawdzenie, aby nie wywaliło błędu indeksu, jeśli listy mają różną długość
                        if (i < ListaStanow.Count)
                        {
                            worksheet.Cells[row, 3].Value = ListaStanow[i].Wartosc;
                        }
                    }

                    // Formatowanie liczb w tabeli miesięcznej
                    if (ListaSprzedazy.Count > 0)
                    {
                        // Formats columns B–C from row 13 to the last data row, e.g. 12 months
                        // give rows 13–24. It is skipped when there are no rows, because the range
                        // would end above its start.
                        worksheet.Cells[13, 2, 12 + ListaSprzedazy.Count, 3].Style.Numberformat.Format = "0.00";
                    }

                    // Automatyczne dopasowanie szerokości
                    worksheet.Cells["A:C"].AutoFitColumns();

                    // Zapis pliku
                    using (var sfd = new System.Windows.Forms.SaveFileDialog())
                    {
                        sfd.Filter = "Plik Excel (*.xlsx)|*.xlsx";
                        sfd.Title = "Zapisz raport szczegółowy";
                        // The suggested file name replaces spaces in the symbol with underscores,
                        // e.g. "AB 12" gives "Raport_AB_12.xlsx".
                        sfd.FileName = "Raport_" + daneTw.TwSymbol.Replace(" ", "_") + ".xlsx";

                        // The workbook is written only if the user confirms the dialog; cancelling
                        // discards it when the `using` block ends.
                        if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            package.SaveAs(new FileInfo(sfd.FileName));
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

        #endregion

    }
    /// <summary>
    /// Logika interakcji dla klasy App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// In "dostosuj" mode the next argument is read as a process id. The handler waits up to 5
        /// seconds for that process to exit, kills it if it is still running, and then opens the
        /// start window.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            List<string> args = e.Args.ToList();
            // The flag is matched case-insensitively and may appear at any position among the
            // arguments.
            bool isUpdateMode = args.Any(x => x.ToLower() == "dostosuj");

            // Obsługa dostosowania - zaczekaj na stary proces, w razie potrzeby go zakończ
            if (isUpdateMode && args.Count > 1)
            {
                int dostosujIndex = args.FindIndex(x => x.ToLower() == "dostosuj");
                // If no argument follows the flag, or it is not an integer, the wait is skipped
                // and startup continues.
                if (dostosujIndex + 1 < args.Count && int.TryParse(args[dostosujIndex + 1], out int procId))
                {
                    try
                    {
                        System.Diagnostics.Process p = System.Diagnostics.Process.GetProcessById(procId);
                        if (!p.WaitForExit(5000))
                        {
                            p.Kill();
                            p.WaitForExit();
                        }
                    }
                    catch (Exception) { }
                }
            }

            // The start window is shown modally, so this handler returns only after it closes.
            new StartWindow(isUpdateMode).ShowDialog();
        }
    }
}
