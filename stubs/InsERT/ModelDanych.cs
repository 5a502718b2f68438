// Stand-in for the entities of Subiekt nexo's data model (InsERT.Moria.ModelDanych), which no registry serves here.
// Only the properties the add-on's queries read; on a machine with Subiekt nexo the real SDK takes its place.
using System;
using System.Collections.Generic;

namespace InsERT.Moria.ModelDanych
{
    public class Asortyment
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public RodzajAsortymentu Rodzaj { get; set; }
        public GrupaAsortymentu Grupa { get; set; }
        public JednostkaMiaryAsortymentu PodstawowaJednostkaMiaryAsortymentu { get; set; }
        public DaneAsortymentuDostawcy DaneAsortymentuDostawcyPodstawowego { get; set; }
        public List<Przychod> Przychody { get; } = new List<Przychod>();
        public List<Rozchod> Rozchody { get; } = new List<Rozchod>();
    }

    public class RodzajAsortymentu
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
    }

    public class GrupaAsortymentu
    {
        public int Id { get; set; }
        public string Nazwa { get; set; }
    }

    public class JednostkaMiaryAsortymentu
    {
        public int? Precyzja { get; set; }
        public JednostkaMiary JednostkaMiary { get; set; }
    }

    public class JednostkaMiary
    {
        public string Symbol { get; set; }
        public int? Precyzja { get; set; }
    }

    public class DaneAsortymentuDostawcy
    {
        public Podmiot Podmiot { get; set; }
    }

    public class Podmiot
    {
        public string NazwaSkrocona { get; set; }
        public string NIP { get; set; }
        public string NIPSformatowany { get; set; }
        public string NIPUE { get; set; }
    }

    public class Magazyn
    {
        public int Id { get; set; }
        public string Symbol { get; set; }
        public bool MagazynGlowny { get; set; }
    }

    public class Rozchod
    {
        public DateTime Data { get; set; }
        public decimal Ilosc { get; set; }
        public Magazyn Magazyn { get; set; }
        // null: rezerwacja, towar jeszcze nie wydany
        public PozycjaDokumentu Wydanie { get; set; }
    }

    public class Przychod
    {
        public DateTime Data { get; set; }
        public decimal Ilosc { get; set; }
        public Magazyn Magazyn { get; set; }
        public Asortyment Asortyment { get; set; }
        public Partia Partia { get; set; }
        public Zwrot Zwrot { get; set; }
        public List<Rozchod> Rozchody { get; } = new List<Rozchod>();
    }

    public class Partia
    {
        public Przyjecie Przyjecie { get; set; }
    }

    public class Przyjecie
    {
        public decimal Ilosc { get; set; }
        public PozycjaDokumentu PozycjaDokumentu { get; set; }
        public KosztPrzyjecia KosztPierwotny { get; set; }
        public List<KosztPrzyjecia> KorektyKosztow { get; } = new List<KosztPrzyjecia>();
        public List<KosztDodatkowy> KosztyDodatkowe { get; } = new List<KosztDodatkowy>();
    }

    public class KosztPrzyjecia
    {
        public int Lp { get; set; }
        public decimal Ilosc { get; set; }
        public decimal Wartosc { get; set; }
        public decimal Kurs { get; set; }
    }

    public class KosztDodatkowy
    {
        public decimal Wartosc { get; set; }
        public decimal Kurs { get; set; }
    }

    public class Zwrot
    {
        public PozycjaDokumentu PozycjaDokumentu { get; set; }
    }

    public class PozycjaDokumentu
    {
        public int Id { get; set; }
        public Dokument Dokument { get; set; }
    }

    public class Dokument
    {
        public Numer NumerWewnetrzny { get; set; }
    }

    public class Numer
    {
        public string PelnaSygnatura { get; set; }
    }
}
