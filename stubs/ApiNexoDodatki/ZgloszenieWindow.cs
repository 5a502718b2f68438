// Stand-in for the maker's suggestion and bug-report windows (ApiNexoDodatki): a text box and a send button;
// what is sent goes to the local file of ApiZenrilor instead of the maker's server.
using System.Windows;
using System.Windows.Controls;

namespace ApiNexoDodatki
{
    public abstract class ZgloszenieWindow : Window
    {
        protected ZgloszenieWindow(string rodzaj, string nip, DaneDodatku daneDodatku, string tekst)
        {
            Title = rodzaj;
            Width = 450;
            Height = 300;

            var textBoxTresc = new TextBox { Text = tekst, AcceptsReturn = true, TextWrapping = TextWrapping.Wrap };
            var buttonWyslij = new Button { Content = "Wyślij" };
            buttonWyslij.Click += (sender, e) =>
            {
                ApiZenrilor.Wyslij(rodzaj, daneDodatku.Symbol, nip, textBoxTresc.Text);
                MessageBox.Show("Wysłano", rodzaj, MessageBoxButton.OK, MessageBoxImage.Information);
                Close();
            };

            var panel = new DockPanel();
            DockPanel.SetDock(buttonWyslij, Dock.Bottom);
            panel.Children.Add(buttonWyslij);
            panel.Children.Add(textBoxTresc);
            Content = panel;
        }
    }

    public class ZglosSugestieWindow : ZgloszenieWindow
    {
        public ZglosSugestieWindow(string nip, DaneDodatku daneDodatku, string tekst) : base("Sugestia", nip, daneDodatku, tekst)
        {
        }
    }

    public class ZglosBladWindow : ZgloszenieWindow
    {
        public ZglosBladWindow(string nip, DaneDodatku daneDodatku, string tekst) : base("Zgłoszenie błędu", nip, daneDodatku, tekst)
        {
        }
    }
}
