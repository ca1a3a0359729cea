/*
 * Checks three things read from embedded resources: the background of a hand card's drawn image, a
 * dialog's icon, and the built-in save area "Area9999", which is changed, written to a temporary
 * file and read back.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CWIDatas;
using EVNEVIO.Card;
using EVNEVIO.Dialog;
using Xunit;

namespace EVNEVIO.Tests
{
	public class ResourcesTests
	{
		[Fact]
		public void HandCardDrawsItsBackground()
		{
			var card = new BagHandCard(new WidCard(WidIDtype.アイテム) { CardName = "薬草" }, new RenamedCardData());
			// Pixel (79, 109) lies inside the drawn card image, so white there shows that the
			// background was drawn.
			Assert.Equal(Color.White.ToArgb(), card.CardImage.GetPixel(79, 109).ToArgb());
		}

		[Fact]
		public void DialogTakesItsIconFromItsResources()
		{
			using (var owner = new Form())
			using (var dlg = new CouponStringDlg(owner, PCソート種類.クーポン))
				Assert.Equal(16, dlg.Icon.Width);
		}

		[Fact]
		public void SaveAreaTakesTheStartAreaAsIkinariScenarioSetsIt()
		{
			string path = Path.GetTempFileName();
			File.WriteAllBytes(path, FilePath.GetFileResource("Area9999"));
			var area = new WidArea();
			area.Read(path);
			// The first child of the first start of the first event is the ChangeArea content; its
			// UInt is set to 7, and after the write and read it must still be 7, with the file
			// number still 9999.
			area.Menus[0].Events[0].Starts[0].Children[0].Data.UInt = 7;
			area.Write(path);
			area = new WidArea();
			area.Read(path);
			File.Delete(path);
			ContentData change = area.Menus[0].Events[0].Starts[0].Children[0];
			Assert.Equal(ContentType.ChangeArea, change.ContentKind);
			Assert.Equal(7u, change.Data.UInt);
			Assert.Equal(9999u, area.FileNumber);
		}
	}
}
