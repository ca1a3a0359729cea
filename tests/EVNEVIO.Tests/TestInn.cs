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
		/// Copies the stand-in installation (stubs/installation) into a new application folder.
		/// </summary>
		public static string CopyInstallation()
		{
			string dir = NewAppFolder();
			string from = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(TestInn).Assembly.Location), "../../../../../stubs/installation"));
			foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
			{
				string to = Path.Combine(dir, file.Substring(from.Length + 1));
				Directory.CreateDirectory(Path.GetDirectoryName(to));
				File.Copy(file, to);
			}
			return dir;
		}

		/// <summary>
		/// Lets queued window messages run until the condition holds (at most ten seconds).
		/// </summary>
		public static bool PumpUntil(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(10);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			return done();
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

		public static object Field(object target, string field)
		{
			return target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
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
		private readonly HashSet<Form> answered = new HashSet<Form>();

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
				if (f.Modal && f.Visible && !this.answered.Contains(f) && !(f is EVNEVIO.Dialog.ProgressDlg))
				{
					this.answered.Add(f);
					this.Seen.Add(f.GetType().Name + ":" + TextOf(f));
					DialogResult answer = this.answers.Count > 0 ? this.answers.Dequeue() : this.last;
					// Yes and OK press the dialog's accept button, No and Cancel its cancel button, as a user would.
					System.Windows.Forms.Button button = ((answer == DialogResult.OK || answer == DialogResult.Yes) ? f.AcceptButton : f.CancelButton) as System.Windows.Forms.Button;
					if (button != null && button.Visible && button.Enabled)
					{
						button.PerformClick();
					}
					else
					{
						f.DialogResult = answer;
					}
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
