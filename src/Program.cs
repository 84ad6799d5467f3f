using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Security;


namespace M1Helper
{
	internal static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[STAThread]
		static void Main()
		{
			// These calls must run before any window is created, or they have no effect.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			Application.Run(new FrmMain());
		}
	}
}
