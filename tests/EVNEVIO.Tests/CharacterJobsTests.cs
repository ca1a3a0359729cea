/*
 * Drives the main PartyMaker window against an inn in its own app folder. Each test writes face
 * bitmaps or PC files, opens the inn with Open, and queues a callback with When for each dialog
 * the coming click will show. It then invokes the window's click handler through TestInn and
 * checks both the card panel and the files saved in the inn's temp folder. When has to be called
 * before the click, since the click sits in the dialog's modal loop until the queued callback ends
 * it. Dispose releases the timers and the window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CWIDatas;
using EVNEVIO.Dialog;
using Xunit;

namespace EVNEVIO.Tests
{
	/// <summary>
	/// The main window's character jobs: new character, a PC's edit from the PC dialog, coupon move,
	/// portrait export.
	/// </summary>
	public class CharacterJobsTests : IDisposable
	{
		/// <summary>
		/// Field initialisers run in the order written, so app is obtained before inn and pm are
		/// built.
		/// </summary>
		private readonly string app = TestInn.NewAppFolder();
		private readonly InnData inn = new InnData("宿", true, false);
		private readonly PartyMaker pm = new PartyMaker();
		/// <summary>
		/// Holds every timer When starts, so Dispose can release one whose dialog never appeared.
		/// </summary>
		private readonly List<Timer> timers = new List<Timer>();

		public CharacterJobsTests()
		{
			Directory.CreateDirectory(this.inn.TempFolder);
			// Bill.bmp, Book.bmp and Logo.bmp are written under Data/Table as plain 400 by 300
			// bitmaps; CreateDirectory does nothing when the folder already exists, so repeating
			// it each pass is harmless.
			foreach (string table in new[] { "Bill.bmp", "Book.bmp", "Logo.bmp" })
			{
				Directory.CreateDirectory(this.app + "/Data/Table");
				Save(Plain(Color.Peru, 400, 300), this.app + "/Data/Table/" + table);
			}
		}

		public void Dispose()
		{
			this.timers.ForEach(t => t.Dispose());
			this.pm.Dispose();
		}

		[Fact]
		public void NewCharacterIsRegisteredWithTheChosenNameSexAgeAndFace()
		{
			// Two faces in different sex and age folders: the dialog below picks female and adult,
			// so the red pixel checked at the end shows the face came from that folder and not the
			// green male young one.
			this.Face(Sex.Male, Age.Young, Color.Green);
			this.Face(Sex.Female, Age.Adult, Color.Red);
			this.Open();
			this.When<CharacterDlg>(d =>
			{
				F<RadioButton>(d, "radFemale").Checked = true;
				F<RadioButton>(d, "radAdult").Checked = true;
				F<TextBox>(d, "txtName").Text = "アリス";
				F<System.Windows.Forms.Button>(d, "btnRegist").PerformClick();
			});
			// The dialog callback is already queued, so it runs inside the modal loop this click
			// enters.
			TestInn.Click(this.pm, "btnNewCharacter_Click");

			Assert.Equal("アリス", this.CardName(0));
			Assert.Equal(this.inn.TempFolder + "\\アリス.wcp", this.inn.Characters.Single().FileName);
			CharacterData saved = new CharacterData(this.inn.Characters[0].FileName);
			Assert.Equal("アリス", saved.CardName);
			Assert.Equal(Sex.Female, saved.GetSex());
			Assert.Equal(Age.Adult, saved.GetAge());
			// Reading the saved file back checks what was written, not just the in-memory card.
			Assert.Equal(Color.Red.ToArgb(), saved.Image.baseBitmap.GetPixel(10, 10).ToArgb());
		}

		[Fact]
		public void RegisteringNeedsANameAndANameWithAForbiddenCharacterGetsTheFallbackFile()
		{
			this.Face(Sex.Male, Age.Young, Color.Green);
			this.Open();
			// Starts true so the assertion fails if the callback never ran.
			bool emptyNameRegisters = true;
			this.When<CharacterDlg>(d =>
			{
				emptyNameRegisters = F<System.Windows.Forms.Button>(d, "btnRegist").Enabled;
				// Cancelling ends the dialog without registering, which is why the card panel must
				// stay empty.
				d.DialogResult = DialogResult.Cancel;
			});
			TestInn.Click(this.pm, "btnNewCharacter_Click");
			Assert.False(emptyNameRegisters);
			Assert.Empty(F<Panel>(this.pm, "pnlPc").Controls);

			this.When<CharacterDlg>(d =>
			{
				// A '?' is not allowed in Windows file names, so the card keeps the name while its
				// file falls back to Member.wcp.
				F<TextBox>(d, "txtName").Text = "盗賊?";
				F<System.Windows.Forms.Button>(d, "btnRegist").PerformClick();
			});
			TestInn.Click(this.pm, "btnNewCharacter_Click");
			Assert.Equal("盗賊?", this.CardName(0));
			Assert.Equal("盗賊?", new CharacterData(this.inn.TempFolder + "\\Member.wcp").CardName);
		}

		[Fact]
		public void EditedNameShowsOnTheCardAndInTheFile()
		{
			this.Pc("アリス", Sex.Female, Age.Young);
			this.Pc("ボブ", Sex.Male, Age.Old);
			this.Open();
			// Both callbacks are queued before the PC dialog opens; the EditDialog one waits until
			// an EditDialog is visible, so it runs while BtnEdit_Click is still inside that
			// dialog, and doCancel then ends the PC dialog.
			this.When<PcDialog>(d =>
			{
				TestInn.Click(d, "BtnEdit_Click");
				TestInn.Call(d, "doCancel");
			});
			this.When<EditDialog>(d =>
			{
				F<TextBox>(d, "txtName").Text = "ロバート";
				TestInn.Call(d, "doSelectPage");
			});
			// Index 1 is ボブ, the second PC added above.
			using (PcDialog dlg = new PcDialog(this.pm, this.inn, 1, true))
			{
				dlg.ShowDialog();
			}

			Assert.Equal("ロバート", this.CardName(1));
			Assert.Equal("ロバート", new CharacterData(this.inn.TempFolder + "\\ロバート.wcp").CardName);
			// Renaming replaces the old file rather than leaving it beside the new one.
			Assert.False(File.Exists(this.inn.TempFolder + "\\ボブ.wcp"));
		}

		[Fact]
		public void MovedCouponIsSavedForBothCharacters()
		{
			// Pc gives each extra coupon a point of 1, which is the value checked on bob
			// afterwards.
			CharacterData alice = this.Pc("アリス", Sex.Female, Age.Young, "竜殺し");
			CharacterData bob = this.Pc("ボブ", Sex.Male, Age.Old);
			this.Open();
			this.When<PcDialog>(d =>
			{
				TestInn.Call(d, "SetSelectData");
				TestInn.Call(d, "SetSelectData");
			});
			this.When<MoveCouponDlg>(d =>
			{
				DataGridView grid = F<DataGridView>(d, "dgvCoupon1");
				// Clearing first leaves only the 竜殺し row selected, so btn1to2_Click moves exactly
				// that coupon.
				grid.ClearSelection();
				grid.Rows.Cast<DataGridViewRow>().Single(r => "竜殺し".Equals(r.Cells[0].Value)).Selected = true;
				TestInn.Click(d, "btn1to2_Click");
				TestInn.Click(d, "btnOK_Click");
			});
			TestInn.Click(this.pm, "btnCharaCoupon_Click");

			// Both characters are reread from disk, so this checks that each file was saved after
			// the move.
			Assert.Null(new CharacterData(alice.FileName).GetCouponData("竜殺し"));
			Assert.Equal(1, new CharacterData(bob.FileName).GetCouponData("竜殺し").Point);
		}

		[Fact]
		public void PortraitExportWritesOneBitmapPerPc()
		{
			this.Pc("アリス", Sex.Female, Age.Young);
			this.Pc("ボブ", Sex.Male, Age.Old);
			this.Open();
			// The answerer replies OK to the message the export shows; Single requires exactly one
			// message, and its text must mention Face.
			using (DialogAnswerer answerer = new DialogAnswerer(DialogResult.OK))
			{
				TestInn.Click(this.pm, "btnBmpGet_Click");
				Assert.Contains("Face", answerer.Seen.Single());
			}

			// Searched recursively because each bitmap lands in a folder per sex and age, e.g. ボブ,
			// male and old, in Male-OLD.
			string[] written = Directory.GetFiles(this.app + "/Data/Face", "PM_*.bmp", SearchOption.AllDirectories);
			Assert.Equal(new[] { "PM_アリス.bmp", "PM_ボブ.bmp" }, written.Select(Path.GetFileName).OrderBy(s => s));
			Assert.True(File.Exists(this.app + "/Data/Face/Male-OLD/PM_ボブ.bmp"));
		}

		private void Open()
		{
			// The inn must be set before DispYado builds the panel from it.
			this.pm.inn = this.inn;
			this.pm.DispYado();
		}

		private string CardName(int index)
		{
			return F<Label>(F<Panel>(this.pm, "pnlPc").Controls[index], "lblName").Text;
		}

		private CharacterData Pc(string name, Sex sex, Age age, params string[] coupons)
		{
			CharacterData cd = new CharacterData();
			cd.CardName = name;
			cd.Expression = "TEXT\r\n" + name;
			cd.Image = new ImageData(Plain(Color.Green, CWData.Bitmap_Width, CWData.Bitmap_Height));
			// Sex and age are stored as coupons at point 0; any sex other than Male is stored as
			// female and any age other than Young as old, so Age.Adult here would become STR_OLD.
			cd.SetCoupon(sex == Sex.Male ? CWData.STR_MALE : CWData.STR_FEMALE, 0);
			cd.SetCoupon(age == Age.Young ? CWData.STR_YOUNG : CWData.STR_OLD, 0);
			foreach (string coupon in coupons)
			{
				cd.SetCoupon(coupon, 1);
			}
			this.inn.AddCharacterFile(cd);
			this.inn.Characters.Add(cd);
			return cd;
		}

		/// <summary>
		/// One face bitmap in Data\Face\&lt;sex&gt;-&lt;age&gt;.
		/// </summary>
		private void Face(Sex sex, Age age, Color color)
		{
			string folder = FilePath.GetDataFaceFolder(sex, age);
			// Saved as face.bmp in the folder FilePath gives for that sex and age.
			Save(Plain(color, CWData.Bitmap_Width, CWData.Bitmap_Height), folder + "\\face.bmp");
		}

		private static Bitmap Plain(Color color, int width, int height)
		{
			Bitmap bmp = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(color);
			}
			return bmp;
		}

		private static void Save(Bitmap bmp, string path)
		{
			using (FileStream fs = File.Create(path))
			{
				bmp.Save(fs, ImageFormat.Bmp);
			}
		}

		private static T F<T>(object target, string field)
		{
			return (T)TestInn.Field(target, field);
		}

		/// <summary>
		/// Runs act once on the form of type T that a modal loop shows, a tick after it appears (so
		/// its Shown handler has run).
		/// </summary>
		private void When<T>(Action<T> act) where T : Form
		{
			// A Windows Forms timer ticks through the UI thread's message loop, so it keeps firing
			// while a modal ShowDialog loop is running.
			Timer timer = new Timer();
			this.timers.Add(timer);
			bool seen = false;
			timer.Interval = 50;
			// The seen flag makes act wait for the second tick that finds a visible form, at least
			// 50 ms after it first appeared. The timer is disposed before act, so it cannot fire
			// again if act opens another modal loop.
			timer.Tick += delegate
			{
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (form != null && seen)
				{
					timer.Dispose();
					act(form);
				}
				seen = form != null;
			};
			timer.Start();
		}
	}
}
