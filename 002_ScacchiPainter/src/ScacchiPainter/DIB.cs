using System.IO;

namespace System.Drawing.Imaging
{
	/// <summary>
	/// Immagine in formato DIB per gli appunti (DataFormats.Dib):
	/// il BMP ricevuto senza la sua intestazione di file di 14 byte.
	/// </summary>
	public class DIB
	{
		private const int LunghezzaIntestazioneFile = 14;

		public MemoryStream MyStream { get; private set; }

		/// <param name="bmp">stream con l'immagine salvata in ImageFormat.Bmp</param>
		public DIB(MemoryStream bmp)
		{
			byte[] dati = bmp.ToArray();
			MyStream = new MemoryStream(dati, LunghezzaIntestazioneFile, dati.Length - LunghezzaIntestazioneFile);
		}
	}
}
