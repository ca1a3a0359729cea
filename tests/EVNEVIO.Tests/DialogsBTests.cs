/*
 * Checks CardInfoDialog paging and BmpSelectDlg's handling of unusable entries, with each form
 * shown non-modally. Every test shares one temp folder set as the application folder. The page
 * handlers are private members of SelectableForm, called by reflection.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CWIDatas;
using EVNEVIO.Card;
using EVNEVIO.Dialog;
using Xunit;

namespace EVNEVIO.Tests
{
	public class DialogsBTests
	{
		/// <summary>
		/// One folder for all tests; the constructor runs before each test and points FilePath at
		/// it again.
		/// </summary>
		static readonly string Dir = Path.Combine(Path.GetTempPath(), "dialogsb-tests");

		public DialogsBTests()
		{
			Directory.CreateDirectory(Dir);
			FilePath.SetApplicationFolder(Dir);
		}

		static void Call(Form form, string method)
		{
			// The method is looked up on SelectableForm, where it is declared, and invoked on the
			// derived dialog.
			typeof(SelectableForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
		}

		// needs the resources branch (HandCard's images) and the sound stand-in (page turns)
		[Fact]
		public void CardInfoDialogPagesWithWrapAndReturnsTheCardShownAtClose()
		{
			List<HandCard> cards = new List<HandCard>();
			foreach (string name in new[] { "a", "b", "c" })
			{
				WidCard wc = new WidCard(WidIDtype.Skill) { CardName = name, Expression = "" };
				cards.Add(new HandCard(手札種類.SKILL, wc));
			}
			// Paging starts at index 2, "c": next wraps to 0, then two steps back go 0 to 2 to 1,
			// which the title shows one-based as 2/3 and selecting returns as index 1.
			using (CardInfoDialog dlg = new CardInfoDialog(cards, 2))
			{
				dlg.Show();
				Call(dlg, "doNextPage");
				Assert.Equal(0, dlg.SelectedIndex);
				Call(dlg, "doPrevPage");
				Call(dlg, "doPrevPage");
				Assert.Equal("カード情報 (2/3)", dlg.Text);
				Call(dlg, "doSelectPage");
				Assert.Equal(DialogResult.OK, dlg.DialogResult);
				Assert.Equal(1, dlg.SelectedIndex);
			}
		}

		[Fact]
		public void BmpSelectDlgOffersTheCurrentFaceLastAndKeepsItByDefault()
		{
			File.WriteAllBytes(Path.Combine(Dir, "face1.bmp"), BmpBytes());
			// built like the program's own paths, with backslashes
			List<string> paths = new List<string> { Dir + "\\face1.bmp", Dir + "\\missing.bmp" };
			// missing.bmp has no file, so index 1 is excepted; the current face is offered after
			// the listed paths, at index paths.Count, 2 here, and the default button keeps it.
			CharacterData cd = new CharacterData { Image = new ImageData(new Bitmap(74, 94)) };
			using (BmpSelectDlg dlg = new BmpSelectDlg(paths, cd))
			{
				dlg.Show();
				Assert.Equal(new List<int> { 1 }, dlg.ExceptIndexList);
				dlg.AcceptButton.PerformClick();
				Assert.Equal(DialogResult.OK, dlg.DialogResult);
				Assert.Equal(paths.Count, dlg.SelectedIndex);
			}
		}

		[Fact]
		public void BmpSelectDlgListsCardFilesWithoutImageAsExcepted()
		{
			List<string> paths = new List<string>();
			for (int i = 0; i < 2; i++)
			{
				WidInfo info = new WidInfo { CardName = "card", Expression = "" };
				// Only the first card gets an image, so only index 1 must be excepted.
				if (i == 0)
					info.Image.baseBitmap = new Bitmap(74, 94);
				paths.Add(Path.Combine(Dir, "Skill" + i + ".wid"));
				info.Write(paths[i]);
			}
			using (BmpSelectDlg dlg = new BmpSelectDlg(paths, true))
			{
				Assert.Equal(new List<int> { 1 }, dlg.ExceptIndexList);
			}
		}

		static byte[] BmpBytes()
		{
			using (MemoryStream ms = new MemoryStream())
			{
				new Bitmap(74, 94).Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
				return ms.ToArray();
			}
		}
	}
}
