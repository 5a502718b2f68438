// Stand-in for the maker's add-on library ApiNexoDodatki and its server, which no registry serves here.
// No server: whatever the add-on sends is appended to one local file beside the program, version info is read from a
// local file when there is one (else null), GetPublicIP throws (the caller falls back), and the licence check always refuses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ApiNexoDodatki
{
    public class DaneDodatku
    {
        public string Symbol { get; set; }
    }

    public class ApiZenrilor
    {
        private static string Plik(string nazwa)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, nazwa);
        }

        internal static void Wyslij(params string[] pola)
        {
            File.AppendAllText(Plik("ApiNexoDodatki.wyslane.txt"), DateTime.Now.ToString("s") + "\t" + string.Join("\t", pola) + Environment.NewLine);
        }

        public string GetPublicIP()
        {
            throw new InvalidOperationException("Serwer producenta jest niedostępny.");
        }

        public void WyslijLog(string symbol, string nip, string wersja, string ip, string hostname, string nazwaBazy)
        {
            Wyslij("log", symbol, nip, wersja, ip, hostname, nazwaBazy);
        }

        // wersje dodatku, najnowsza pierwsza, z pliku <symbol>.wersje.txt; null, gdy go nie ma
        public List<string> PobierzInfoOWersji(string symbol)
        {
            string sciezka = Plik(symbol + ".wersje.txt");
            return File.Exists(sciezka) ? File.ReadAllLines(sciezka).ToList() : null;
        }

        // serwer licencji producenta jest tu niedostępny: każdy klucz jest odrzucany
        public bool SprawdzLicencje(string symbol, string nip, string klucz)
        {
            return false;
        }
    }
}
