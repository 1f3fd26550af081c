using System.Windows.Forms;

namespace DigitalDisplay
{
	/// <summary>
	/// Summary description for MIDANOBigDisplay.
	/// </summary>
	public partial class MIDANOBigDisplay : UserControl
	{
        public MIDANOBigDisplay()
		{	
			// Minus labels start hidden; each spans x 323 to 409, where its readout begins.
			InitializeComponent();		
		}		
	}
}
