/*
 * Entry point: enables visual styles and GDI-based default text rendering, then runs FormGui with
 * the command-line arguments until that form closes.
 */
using System;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett;
using WelraTia.Ett.Common;
using WelraTia.Ett.Gui;
using WelraTia.Ett.Logic;
using WelraTia.Ett.Logic.Presenter;

namespace WelraTia.Ett.Gui
{
	static class Program
	{
		/// <summary>
		/// Der Haupteinstiegspunkt für die Anwendung.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			System.Windows.Forms.Application.EnableVisualStyles();
			// Must run before the first window is created, otherwise it throws
			// InvalidOperationException.
			System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
			System.Windows.Forms.Application.Run(new FormGui(args));
		}
	}
}
