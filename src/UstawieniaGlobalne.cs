using ApiNexoDodatki;
using System.Collections.Generic;

namespace NexoImporterFakturXML
{
    public static class UstawieniaGlobalne
    {
        public static string Wersja = "1.0.0";
        public static string LinkKup = "https://dodatki.example/kup";
        public static ApiZenrilor ApiZenrilor = new ApiZenrilor();

        // wersje dodatku od najnowszej, pobrane z API przy starcie; null gdy API ich nie podało
        public static List<string> InfoOWersji = null;

        /// <summary>
        /// Returns a new object on every call. Its symbol is used for both the version lookup and
        /// the licence check.
        /// </summary>
        public static DaneDodatku Pobierz_DaneDodatku()
        {
            return new DaneDodatku { Symbol = "TowaryNierotujace" };
        }
    }
}
