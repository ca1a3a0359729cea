/*
 * Stores a flag's name, its initial byte value and two value strings. Read and Write use the same
 * order, so a round trip puts each string back at its index.
 */
using System.IO;

namespace CWIDatas
{
	public class FlagIndexData : DataWithIO
	{
		private string	name = null;
		private byte	initial = 0;
		private string[] values = null;

		public string	FlagName
		{
			get { return this.name; }
			set { this.name = value; }
		}

		public byte		InitialValue
		{
			get { return this.initial; }
			set { this.initial = value; }
		}

		public string[]	ValueStrings
		{
			get { return this.values; }
		}

        // コンストラクタ ///////////////////////////////////////////////////

		public FlagIndexData()
		{
			// Always exactly two strings, which Read fills in place.
			this.values = new string[2];
		}

		// 読込み
		public override void Read( BinaryReader r )
		{
			this.name = r.ReadString();
			this.initial = r.ReadByte();
			// Index 1 comes first in the stream and index 0 second; Write uses the same descending
			// loop.
			for ( int i=1; i >= 0; i-- )
			{
				this.values[i] = r.ReadString();
			}
		}

        // 書込み
		public override void Write( BinaryWriter w )
		{
			w.Write( this.name );
			w.Write( this.initial );
			for ( int i=1; i >= 0; i-- )
			{
				w.Write( this.values[i] );
			}
		}
	}
}
