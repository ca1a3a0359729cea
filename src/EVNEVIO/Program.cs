using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace EVNEVIO
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			if (Type.GetType("Mono.Runtime") != null)
			{
				Application.AddMessageFilter(new DisabledChildMouseFilter());
			}
			FilePath.SetApplicationFolder(Environment.CurrentDirectory);
			Application.Run(new PartyMaker());
		}
	}

	/// <summary>
	/// The card controls (DispCard) are disabled so that their panel gets the mouse. Mono hands such a
	/// mouse message to the panel with the card's own coordinates; this passes it on with the panel's.
	/// </summary>
	internal sealed class DisabledChildMouseFilter : IMessageFilter
	{
		private static readonly MethodInfo WndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

		public bool PreFilterMessage(ref Message m)
		{
			// WM_MOUSEMOVE to WM_MBUTTONDBLCLK
			if (m.Msg < 0x200 || m.Msg > 0x209)
			{
				return false;
			}
			Control target = Control.FromHandle(m.HWnd);
			if (target == null)
			{
				return false;
			}
			Point p = target.PointToClient(Control.MousePosition);
			Control child = target.GetChildAtPoint(p);
			if (child == null || child.Enabled)
			{
				return false;
			}
			m.LParam = (IntPtr)((p.Y << 16) | (p.X & 0xffff));
			WndProc.Invoke(target, new object[] { m });
			return true;
		}
	}
}
