/*
 * Stores a step's name, a 4-byte initial value and ten value strings. Read fills the strings by
 * index from 0 to 9, and Write walks the same array with foreach, so both handle them in ascending
 * order.
 */
using System.IO;

namespace CWIDatas
{
	public class StepIndexData : DataWithIO
	{
		private string	name = null;
		private uint	initial = 0;
		private string[] values = null;

		public string	StepName
		{
			get { return this.name; }
			set { this.name = value; }
		}

		public uint		InitialValue
		{
			get { return this.initial; }
			set { this.initial = value; }
		}

		public string[]	ValueStrings
		{
			get { return this.values; }
		}


        // コンストラクタ ///////////////////////////////////////////////////

		public StepIndexData()
		{
			// Fixed at ten entries; Read expects all ten in the stream and Write emits all ten.
			this.values = new string[10];
		}


        // 読込み
		public override void Read( BinaryReader r )
		{
			this.name = r.ReadString();
			this.initial = r.ReadUInt32();
			for ( int i=0; i <= 9; i++ )
			{
				this.values[i] = r.ReadString();
			}
		}

        // 書込み
		public override void Write( BinaryWriter w )
		{
			w.Write( this.name );
			w.Write( this.initial );
			foreach ( string str in this.values )
			{
				w.Write( str );
			}
		}
	}
}
