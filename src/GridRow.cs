using System;

namespace NexoImporterFakturXML
{
    /// <summary>
    /// Wiersz listy towarów (dgv), eksportu i okna wykresu
    /// </summary>
    public class GridRow
    {
        public int TwId { get; set; }
        public string Rodzaj { get; set; }
        public string TwSymbol { get; set; }
        public string TwNazwa { get; set; }
        public string TwGrupa { get; set; }
        public string TwJm { get; set; }
        public string TwDostawcaPodstawowy { get; set; }
        public decimal Sprzedano { get; set; }
        public decimal Stan { get; set; }
        public DateTime OstatniaSprzedaz { get; set; }

        // wydania w okresie do stanu na jego koniec; 0 gdy brak stanu (jak wskaźnik rotacji w WindowWykres)
        public decimal Wspolczynnik
        {
            // Example: Sprzedano 30 and Stan 10 give 3. A Stan of 0 or below gives 0, which avoids
            // dividing by zero.
            get { return Stan > 0 ? Sprzedano / Stan : 0; }
        }

        // dni od ostatniej sprzedaży; null gdy towar nigdy nie był sprzedany
        public int? OstatniaSprzedazTxt
        {
            get
            {
                // MinValue is the value the query stores when an item has no issue documents at
                // all.
                if (OstatniaSprzedaz == DateTime.MinValue)
                    return null;

                // Counts calendar days up to today, so a sale dated today gives 0.
                return (DateTime.Today - OstatniaSprzedaz.Date).Days;
            }
        }
    }
}
