/*
 * Reads a character index file once in the constructor and keeps only its name and image.
 */
using CWIDatas;

namespace EVNEVIO
{
	/// <summary>
	/// キャラクタのインデックスファイル (.wch) から名前と画像だけを取り出します。
	/// </summary>
	public class IndexCharacterImage
	{
		public string Name;

		public ImageData Image;

		public IndexCharacterImage(string wchPath)
		{
			IndexCharacterData index = new IndexCharacterData();
			index.Read(wchPath);
			this.Name = index.Name;
			this.Image = index.Image;
		}
	}
}
