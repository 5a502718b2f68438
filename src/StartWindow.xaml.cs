/*
 * Startup window that checks a licence for the entered NIP and key, or accepts the demo pair. It
 * then copies the connection and operator fields into DanePolaczeniaZeStartu and hands over to
 * MainWindow. Its constructor carries settings over in update mode and fetches the version list.
 */
using System;
using System.Windows;

namespace NexoImporterFakturXML
{
    /// <summary>
    /// Logika interakcji dla klasy StartWindow.xaml
    /// </summary>
    public partial class StartWindow : Window
    {
        public StartWindow(bool isUpdateMode)
        {
            InitializeComponent();

            // Po aktualizacji przenieś ustawienia zapisane przez poprzednią wersję
            if (isUpdateMode)
            {
                // Upgrade pulls in the values saved by the previous version, and Save writes them
                // to the settings file.
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.Save();
            }

            try
            {
                UstawieniaGlobalne.InfoOWersji = UstawieniaGlobalne.ApiZenrilor.PobierzInfoOWersji(UstawieniaGlobalne.Pobierz_DaneDodatku().Symbol);
            }
            catch (Exception)
            {
                // Any failure here, whether fetching or reading the add-on data, leaves
                // InfoOWersji null, and the window still opens.
                UstawieniaGlobalne.InfoOWersji = null;
            }
        }

        private void buttonUruchom_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string nip = textBoxNip.Text.Trim();
                string klucz = textBoxKlucz.Text.Trim();
                // Both fields must equal "demo" exactly after trimming; the check is
                // case-sensitive. Demo mode skips the licence call.
                bool demo = nip == "demo" && klucz == "demo";

                if (!demo && !UstawieniaGlobalne.ApiZenrilor.SprawdzLicencje(UstawieniaGlobalne.Pobierz_DaneDodatku().Symbol, nip, klucz))
                {
                    MessageBox.Show("Licencja dla podanego NIP i klucza nie została potwierdzona.\n\nAby skorzystać z wersji demonstracyjnej wpisz \"demo\" w pola NIP i Klucz.", "Licencja", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // This is reached only after a passed licence or demo mode. The server name is
                // trimmed, but logins and passwords are kept as typed.
                DanePolaczeniaZeStartu.Serwer = textBoxSerwer.Text.Trim();
                DanePolaczeniaZeStartu.Autentykacja = checkBoxAutentykacjaWindows.IsChecked == true;
                DanePolaczeniaZeStartu.BazaUser = textBoxBazaUser.Text;
                DanePolaczeniaZeStartu.BazaPassword = passwordBoxBaza.Password;
                DanePolaczeniaZeStartu.LoginNexo = textBoxLoginNexo.Text;
                DanePolaczeniaZeStartu.HasloNexo = passwordBoxNexo.Password;

                new MainWindow(demo, nip, textBoxPodmiot.Text.Trim(), UstawieniaGlobalne.Wersja).Show();
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Błąd", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
