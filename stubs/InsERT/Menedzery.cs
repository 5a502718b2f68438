// Stand-in for the business-object managers of Subiekt nexo's Sfera (InsERT.Moria.*, InsERT.Mox.*), which no registry
// serves here. The managers the add-on reads answer from the in-memory database of the handle (BazaDanych); the twelve
// it only asks for are empty interfaces, and Uchwyt.PodajObiektTypu gives null for them.
using System.Collections.Generic;
using System.Linq;
using InsERT.Moria.API;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.ModelOrganizacyjny;
using InsERT.Moria.Sfera;
using InsERT.Mox.ObiektyBiznesowe;

namespace InsERT.Mox.ObiektyBiznesowe
{
    public class DaneObiektow<T>
    {
        private readonly List<T> obiekty;

        internal DaneObiektow(List<T> obiekty)
        {
            this.obiekty = obiekty;
        }

        public IQueryable<T> Wszystkie()
        {
            return obiekty.AsQueryable();
        }
    }
}

namespace InsERT.Mox.Product
{
    public enum ProductId
    {
        Subiekt
    }
}

namespace InsERT.Moria.API
{
    public interface IMojaFirma
    {
        Podmiot Dane { get; }
    }
}

namespace InsERT.Moria.Klienci
{
    public interface IPodmioty
    {
        IMojaFirma ZnajdzMojaFirme();
    }
}

namespace InsERT.Moria.Asortymenty
{
    public interface IAsortymenty
    {
        DaneObiektow<Asortyment> Dane { get; }
    }

    public interface IGrupyAsortymentu
    {
        DaneObiektow<GrupaAsortymentu> Dane { get; }
    }

    public interface IRodzajeAsortymentu
    {
        DaneDomyslneRodzajowAsortymentu DaneDomyslne { get; }
    }

    public class DaneDomyslneRodzajowAsortymentu
    {
        public RodzajAsortymentu Usluga { get; set; }
        public RodzajAsortymentu Oplata { get; set; }
    }

    public interface ISzablonyAsortymentu { }
}

namespace InsERT.Moria.ModelOrganizacyjny
{
    public interface IMagazyny
    {
        DaneObiektow<Magazyn> Dane { get; }
    }
}

namespace InsERT.Moria.Slowniki
{
    public interface IStawkiVat { }
    public interface IPanstwa { }
    public interface IJednostkiMiar { }
    public interface ISposobyDostaw { }
}

namespace InsERT.Moria.Kasa
{
    public interface IFormyPlatnosci { }
}

namespace InsERT.Moria.Dokumenty
{
    public interface IDokumentySprzedazy { }
    public interface IDokumentyZakupu { }
}

namespace InsERT.Moria.Dokumenty.Logistyka
{
    public interface IPrzyjeciaZewnetrzne { }
    public interface IWydaniaZewnetrzne { }
    public interface IZamowieniaDoDostawcow { }
    public interface IZamowieniaOdKlientow { }
}

namespace InsERT.Moria.Sfera
{
    internal class Menedzery : IPodmioty, IMojaFirma, IAsortymenty, IGrupyAsortymentu, IRodzajeAsortymentu, IMagazyny
    {
        private readonly BazaDanych baza;

        internal Menedzery(BazaDanych baza)
        {
            this.baza = baza;
        }

        public IMojaFirma ZnajdzMojaFirme() => this;
        Podmiot IMojaFirma.Dane => baza.MojaFirma;
        DaneObiektow<Asortyment> IAsortymenty.Dane => new DaneObiektow<Asortyment>(baza.Asortymenty);
        DaneObiektow<GrupaAsortymentu> IGrupyAsortymentu.Dane => new DaneObiektow<GrupaAsortymentu>(baza.GrupyAsortymentu);
        DaneObiektow<Magazyn> IMagazyny.Dane => new DaneObiektow<Magazyn>(baza.Magazyny);
        public DaneDomyslneRodzajowAsortymentu DaneDomyslne => baza.RodzajeDomyslne;
    }
}
