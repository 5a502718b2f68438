// Stand-in for Subiekt nexo's Sfera connection API (InsERT.Moria.Sfera), the host program with its SQL Server database,
// which no registry serves here. A database is in memory: the caller fills a BazaDanych and puts it in under a server
// and database name (BazaDanych.Umiesc); MenedzerPolaczen.Polacz opens it. On a machine with Subiekt nexo the real SDK
// assemblies take this project's place.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.ModelDanych;
using InsERT.Mox.Product;

namespace InsERT.Moria.Sfera
{
    public class BazaDanych
    {
        private static readonly Dictionary<string, BazaDanych> bazy = new Dictionary<string, BazaDanych>(StringComparer.OrdinalIgnoreCase);

        // login operatora -> hasło (puste i null to to samo)
        public Dictionary<string, string> Operatorzy { get; } = new Dictionary<string, string>();
        public Podmiot MojaFirma { get; set; }
        public DaneDomyslneRodzajowAsortymentu RodzajeDomyslne { get; } = new DaneDomyslneRodzajowAsortymentu();
        public List<Asortyment> Asortymenty { get; } = new List<Asortyment>();
        public List<GrupaAsortymentu> GrupyAsortymentu { get; } = new List<GrupaAsortymentu>();
        public List<Magazyn> Magazyny { get; } = new List<Magazyn>();

        public static void Umiesc(string serwer, string baza, BazaDanych dane)
        {
            bazy[serwer + "\n" + baza] = dane;
        }

        internal static BazaDanych Znajdz(string serwer, string baza)
        {
            if (!bazy.TryGetValue(serwer + "\n" + baza, out BazaDanych dane))
                throw new InvalidOperationException($"Nie można połączyć się z bazą '{baza}' na serwerze '{serwer}'.");
            return dane;
        }
    }

    public class DanePolaczenia
    {
        internal string Serwer, Baza, User, Pass;
        internal bool AutentykacjaWindows, Szyfrowanie;

        public static DanePolaczenia Jawne(string serwer, string baza, bool autentykacjaWindows, string user, string pass, bool szyfrowanie)
        {
            return new DanePolaczenia { Serwer = serwer, Baza = baza, AutentykacjaWindows = autentykacjaWindows, User = user, Pass = pass, Szyfrowanie = szyfrowanie };
        }

        public void ZapiszDoTestowegoPlikuStartowego(string sciezka)
        {
            File.WriteAllLines(sciezka, new[] { Serwer, Baza, AutentykacjaWindows.ToString(), User, Pass, Szyfrowanie.ToString() });
        }

        public static DanePolaczenia WczytajZTestowegoPlikuStartowego(string sciezka)
        {
            string[] linie = File.ReadAllLines(sciezka);
            return Jawne(linie[0], linie[1], bool.Parse(linie[2]), linie[3], linie[4], bool.Parse(linie[5]));
        }
    }

    public class MenedzerPolaczen
    {
        public bool DostepDoUI { get; set; }

        public Uchwyt Polacz(DanePolaczenia dane, ProductId produkt)
        {
            return new Uchwyt(dane, BazaDanych.Znajdz(dane.Serwer, dane.Baza));
        }
    }

    public class Uchwyt : IDisposable
    {
        private readonly BazaDanych baza;
        private readonly DbConnection polaczenie;

        internal Uchwyt(DanePolaczenia dane, BazaDanych baza)
        {
            this.baza = baza;
            // połączenie tylko opisuje bazę: nikt go tu nie otwiera
            polaczenie = new SqlConnection(new SqlConnectionStringBuilder { DataSource = dane.Serwer, InitialCatalog = dane.Baza }.ConnectionString);
        }

        public bool SprawdzHaslo(string login, string haslo)
        {
            return login != null && baza.Operatorzy.TryGetValue(login, out string wzorzec) && (wzorzec ?? "") == (haslo ?? "");
        }

        public void ZalogujOperatora(string login, string haslo)
        {
            if (!SprawdzHaslo(login, haslo))
                throw new UnauthorizedAccessException("Nieprawidłowa nazwa lub hasło operatora.");
        }

        public T PodajObiektTypu<T>() where T : class
        {
            return new Menedzery(baza) as T;
        }

        public DbConnection PodajPolaczenie()
        {
            return polaczenie;
        }

        public void Dispose()
        {
            polaczenie.Dispose();
        }
    }
}
