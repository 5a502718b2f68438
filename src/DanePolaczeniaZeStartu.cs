/*
 * Process-wide static connection and operator login data; StartWindow writes it only after a
 * passed or demo licence check.
 */
namespace NexoImporterFakturXML
{
    // dane połączenia podane w StartWindow
    public static class DanePolaczeniaZeStartu
    {
        public static string Serwer;
        public static bool Autentykacja;
        public static string BazaUser;
        public static string BazaPassword;
        public static string LoginNexo;
        public static string HasloNexo;
    }
}
