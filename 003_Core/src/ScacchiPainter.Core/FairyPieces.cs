/*
 * Keeps one shared fairy piece list, starting from DefaultFairyPieces and replaced by LoadList.
 * LoadList reads the XML file at PathOfDb, or returns to the defaults when that path is empty or
 * names no existing file. The indexer returns the first piece whose code matches exactly, or null.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ScacchiPainter.Core
{
    /// <summary>
    /// elenco (singleton) dei pezzi fairy: letto dal file PathOfDb se c'è, altrimenti quello interno
    /// </summary>
    public class FairyPieces
    {
        private static readonly FairyPieces _instance = new FairyPieces();
        private List<FairyPieceInfo> _lista = new DefaultFairyPieces();

        public static FairyPieces Instance
        {
            get { return _instance; }
        }

        public string PathOfDb { get; set; }

        public List<FairyPieceInfo> Lista
        {
            get { return _lista; }
        }

        public FairyPieceInfo this[string codice]
        {
            get { return _lista.FirstOrDefault(p => p.Codice == codice); }
        }

        private FairyPieces()
        {
        }

        /// <summary>
        /// carica l'elenco: &lt;FairyPieces&gt;&lt;FairyPiece Codice="am" Descrizione="amazon" ParmsNames="X;Y"/&gt;...
        /// </summary>
        public void LoadList()
        {
            if (string.IsNullOrEmpty(PathOfDb) || !File.Exists(PathOfDb))
            {
                _lista = new DefaultFairyPieces();
                return;
            }
            // Every loaded piece is marked as not custom and gets an empty step list; a missing
            // Codice or Descrizione attribute becomes null.
            _lista = (from e in XDocument.Load(PathOfDb).Root.Elements("FairyPiece")
                      select new FairyPieceInfo((string)e.Attribute("Codice"), (string)e.Attribute("Descrizione"), false, new List<string>())
                      {
                          // A missing ParmsNames attribute gives an empty list; "X;;Y" gives X and
                          // Y, since empty entries are dropped.
                          ParmsNames = ((string)e.Attribute("ParmsNames") ?? "").Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries).ToList()
                      }).ToList();
        }
    }
}
