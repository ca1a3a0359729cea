/*
 * Runs the main window's extra functions against files in a fresh app folder. FilePath.VariantExe
 * is static, so each test that swaps it puts the old value back in a finally. DialogAnswerer
 * answers the message boxes a click raises and records their text for the assertions. Bytes builds
 * engine files and expected patch results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CWIDatas;
using EVNEVIO.Dialog;
using Xunit;

namespace EVNEVIO.Tests
{
	/// <summary>
	/// The main window's extra functions: the ▼ list of hidden functions, the jukebox and the font variant.
	/// </summary>
	public class ExtraFunctionsTests
	{
		private static readonly Encoding Sjis = Encoding.GetEncoding("Shift_JIS");

		private static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
		}

		/// <summary>
		/// Strings as Shift-JIS, numbers as that many zero bytes.
		/// </summary>
		private static byte[] Bytes(params object[] parts)
		{
			List<byte> bytes = new List<byte>();
			foreach (object part in parts)
			{
				// Worked example: Bytes("ab", 3) gives 'a', 'b' and three zero bytes.
				bytes.AddRange(part is int ? new byte[(int)part] : Sjis.GetBytes((string)part));
			}
			return bytes.ToArray();
		}

		[Fact]
		public void ExtendExecRunsTheFunctionChosenInTheList()
		{
			string dir = TestInn.NewAppFolder();
			string engine = FilePath.VariantExe;
			// The engine path is given the CWData.Variant_CW_MP name, which makes the font variant
			// refuse with the message checked below.
			FilePath.VariantExe = Path.Combine(dir, CWData.Variant_CW_MP);
			try
			{
				using (PartyMaker pm = new PartyMaker())
				using (DialogAnswerer answerer = new DialogAnswerer())
				{
					ComboBox cmb = Field<ComboBox>(pm, "cmbExtend");
					// FindStringExact returns the item's index, so this selects the font variant
					// entry before running it.
					cmb.SelectedIndex = cmb.FindStringExact("フォントバリアント");
					TestInn.Click(pm, "btnExtendExec_Click");
					Assert.Contains("CWMPはフォントバリアントを作成できません。", string.Join("\n", answerer.Seen));
				}
			}
			finally
			{
				FilePath.VariantExe = engine;
			}
		}

		[Fact]
		public void JukeboxListsDataMidiAndSearchesTheList()
		{
			string dir = TestInn.NewAppFolder();
			Directory.CreateDirectory(FilePath.GetDataMidiFolder());
			File.WriteAllBytes(Path.Combine(dir, "Data", "Midi", "DefInn.mid"), new byte[1]);
			File.WriteAllBytes(Path.Combine(dir, "Data", "Midi", "Battle.mid"), new byte[1]);
			using (PartyMaker pm = new PartyMaker())
			using (JukuBoxDlg dlg = new JukuBoxDlg(pm, null))
			{
				dlg.Show();
				// DoEvents lets the queued work from showing the dialog finish before the label is
				// read.
				Application.DoEvents();
				Label count = Field<Label>(dlg, "lblCount");
				Assert.Equal("2/2", count.Text);
				Assert.True(File.Exists(Path.Combine(dir, "Music.cache")));
				Field<TextBox>(dlg, "txtSearch1").Text = "Inn";
				TestInn.Click(dlg, "btnSearch_Click");
				// Only DefInn.mid contains "Inn", so one of the two files remains listed.
				Assert.Equal("1/2", count.Text);
			}
		}

		[Fact]
		public void FontVariantPatchesACopyOfTheEngineAndRefusesAnExistingCopy()
		{
			string dir = TestInn.NewAppFolder();
			string engine = FilePath.VariantExe;
			FilePath.VariantExe = Path.Combine(dir, "CardWirth.exe");
			string copy = Path.Combine(dir, "CardWirth_HG明朝B.exe");
			// Font names are separated by '|' so each replacement can be checked in place.
			File.WriteAllBytes(FilePath.VariantExe, Bytes("head|MS UI Gothic|ＭＳ ゴシック|ＭＳ 明朝|ＭＳ Ｐゴシック|ＭＳ Ｐ明朝|DefInn.mid|tail"));
			try
			{
				using (PartyMaker pm = new PartyMaker())
				using (DialogAnswerer answerer = new DialogAnswerer())
				{
					pm.selectedFont = SelectedFont.HG明朝B;
					pm.variantMp3 = true;
					TestInn.Click(pm, "btnFontVariant_Click");
					// Each name is replaced and zero-padded to its old byte length, e.g. MS UI
					// Gothic is 12 bytes and HGP明朝B 8, hence 4 zeros; ＭＳ ゴシック is 13 bytes and
					// HG明朝B 7, hence 6; DefInn.mid becomes DefInn.mp3 because variantMp3 is set.
					byte[] patched = Bytes("head|", "HGP明朝B", 4, "|", "HG明朝B", 6, "|", "HG明朝B", 2, "|", "HGP明朝B", 7, "|", "HGP明朝B", 3, "|DefInn.mp3|tail");
					Assert.Equal(patched, File.ReadAllBytes(copy));
					// With a copy already present the second click must leave it untouched and
					// report that it exists.
					File.WriteAllBytes(copy, new byte[1]);
					TestInn.Click(pm, "btnFontVariant_Click");
					Assert.Equal(new byte[1], File.ReadAllBytes(copy));
					Assert.Contains("HG明朝Bバリアントはすでに存在します。", answerer.Seen[answerer.Seen.Count - 1]);
				}
			}
			finally
			{
				FilePath.VariantExe = engine;
			}
		}
	}
}
