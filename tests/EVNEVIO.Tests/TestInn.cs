using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace EVNEVIO.Tests
{
	/// <summary>
	/// Shared test helpers: a temporary application folder, answering modal dialogs, and calling the
	/// main window's private handlers.
	/// </summary>
	public static class TestInn
	{
		/// <summary>
		/// Makes an empty installation (Yado, Scenario, Data) in a new temporary folder and makes it the
		/// application folder and the current directory.
		/// </summary>
		public static string NewAppFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), "evnevio-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(dir, "Yado"));
			Directory.CreateDirectory(Path.Combine(dir, "Scenario"));
			Directory.CreateDirectory(Path.Combine(dir, "Data"));
			FilePath.SetApplicationFolder(dir);
			Environment.CurrentDirectory = dir;
			return dir;
		}

		/// <summary>
		/// Calls a private method of the object, e.g. a click handler of PartyMaker.
		/// </summary>
		public static object Call(object target, string method, params object[] args)
		{
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			try
			{
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public static void Click(Form form, string handler)
		{
			Call(form, handler, form, EventArgs.Empty);
		}
	}

	/// <summary>
	/// While alive, answers each modal dialog that opens on this thread with the next queued result
	/// (then with the last one), and records the dialogs' texts.
	/// </summary>
	public sealed class DialogAnswerer : IDisposable
	{
		private readonly Timer timer = new Timer();
		private readonly Queue<DialogResult> answers;
		private DialogResult last;
		public readonly List<string> Seen = new List<string>();

		public DialogAnswerer(params DialogResult[] answers)
		{
			this.answers = new Queue<DialogResult>(answers);
			this.last = answers.Length > 0 ? answers[answers.Length - 1] : DialogResult.OK;
			this.timer.Interval = 30;
			this.timer.Tick += delegate { this.Answer(); };
			this.timer.Start();
		}

		private void Answer()
		{
			foreach (Form f in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
			{
				if (f.Modal && f.Visible && f.DialogResult == DialogResult.None && !(f is EVNEVIO.Dialog.ProgressDlg))
				{
					this.Seen.Add(f.GetType().Name + ":" + TextOf(f));
					f.DialogResult = this.answers.Count > 0 ? this.answers.Dequeue() : this.last;
				}
			}
		}

		private static string TextOf(Control c)
		{
			string s = c.Text;
			foreach (Control child in c.Controls)
			{
				s += " " + TextOf(child);
			}
			return s;
		}

		public void Dispose()
		{
			this.timer.Stop();
			this.timer.Dispose();
		}
	}
}
