/*
 * Print element whose text is set in 8-point regular Times New Roman.
 */
using System.Drawing;

namespace WelraTia.Ett.Logic
{
	internal class PrintHeadFoot : PrintObj
	{
		#region Constructors

		public PrintHeadFoot( string text )
			: base( text )
		{
			this.Font = new Font( "Times New Roman", 8, FontStyle.Regular );
		}

		#endregion
	}
}
