/*
 * Holds one fairy piece entry (code, description, custom flag, step list and parameter names) and
 * shows it as its code and description joined by a dash.
 */
using System.Collections.Generic;

namespace ScacchiPainter.Core
{
    /// <summary>
    /// descrive un pezzo fairy: codice Popeye, descrizione e nomi degli eventuali parametri
    /// </summary>
    public class FairyPieceInfo
    {
        public string Codice { get; set; }
        public string Descrizione { get; set; }
        public bool Personalizzato { get; set; }
        public List<string> Steps { get; set; }
        public List<string> ParmsNames { get; set; }

        public FairyPieceInfo(string codice, string descrizione, bool personalizzato, List<string> steps)
        {
            Codice = codice;
            Descrizione = descrizione;
            Personalizzato = personalizzato;
            Steps = steps;
            // ParmsNames always starts as an empty list, never null; callers such as LoadList fill
            // it afterwards.
            ParmsNames = new List<string>();
        }

        public override string ToString()
        {
            // Example: code "am" with description "amazon" gives "am - amazon".
            return Codice + " - " + Descrizione;
        }
    }
}
