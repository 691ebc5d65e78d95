using System;
using System.Windows.Forms;

namespace LogicGuru
{
	sealed class Program
	{
		/// <summary>
		/// Points d'entrée principal de l'application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			// Must run before any control is created to take effect.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
		
	}
}
