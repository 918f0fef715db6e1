using System.Drawing.Printing;
using System.Windows.Forms;
using ScacchiPainter.Core;
using ScacchiPainter.Core.Drawing;
using ScacchiPainter.Core.PopeyeInterface;
using ScacchiPainter.GuiSpec;
using ScacchiPainter.Printing;
using PieceColour = ScacchiPainter.Core.PieceColour;

namespace ScacchiPainter
{
	public partial class MainForm : Form
	{
		#region Delegates
		private delegate void MyPopeyeDataReceivedDelegate(object sender, string e);
		private delegate void MyPopeyeFinishedDelegate(object sender, StopCause cause);
		#endregion
	}
}
