/*
 * Holds one enemy entry: a cast number, a list of events, a flag name, a scale, a position and a
 * run-away byte. Read and Write move these in one fixed order. The events are stored as a count
 * followed by that many EventData records, and Write mirrors Read field for field.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace CWIDatas
{
	public class EnemyData : DataWithIO
	{
        private uint			castNumber = 0;
        private List<EventData>	eventList = null;
		private string			flag = null;
		private uint			scale = 0;
		private int				left = 0;
		private int				top = 0;
		private byte			escape = 0;

        // アクセサ /////////////////////////////////////////////////////////

        public uint				CastNumber
		{
			get	{ return this.castNumber; }
			set { this.castNumber = value; }
		}

		/// <summary>
		/// Created on first use; Read appends to it.
		/// </summary>
		public List<EventData>	Events
		{
			get
			{
				if ( this.eventList == null )
				{
					this.eventList = new List<EventData>();
				}
				return this.eventList;
			}
		}
        
        public string			FlagName
        {
            get { return this.flag; }
            set { this.flag = value; }
        }

		public uint				Scale
		{
			get { return this.scale; }
			set 
			{
				// Clamps the value into CWData.CardScaleMin..CardScaleMax. Read stores scale
				// directly and does not pass through this clamp.
				if ( value < CWData.CardScaleMin )
				{ this.scale = CWData.CardScaleMin; }
				else if ( value > CWData.CardScaleMax )
				{ this.scale = CWData.CardScaleMax; }
				else
				{ this.scale = value; }
			}
		}

		// 座標自由配置で使う
		public int				Left
		{
			get { return left; }
			set { left = value; }
		}

		public int				Top
		{
			get { return top; }
			set { top = value; }
		}

		public bool				RunAway
		{
			get { return this.escape != 0; }
			set { this.escape = (byte)( value ? 1 : 0 ); }
		}

        // IO ///////////////////////////////////////////////////////////////

        public override void Read( BinaryReader r )
        {
            this.castNumber = r.ReadUInt32();
            uint eventCount = r.ReadUInt32();
            // Each pass reads one complete EventData record; the flag name comes only after the
            // last one.
            for ( ; eventCount > 0; eventCount-- )
            {
                EventData data = new EventData();
                data.Read( r );
                this.Events.Add( data );
            }
            this.flag = r.ReadString();
            this.scale = r.ReadUInt32();
			this.left = r.ReadInt32();
			this.top = r.ReadInt32();
			this.escape = r.ReadByte();
        }

        public override void Write( BinaryWriter w )
        {
            w.Write( this.castNumber );
            // Written as a 4-byte int, the same width Read takes as a uint.
            w.Write( this.Events.Count );
            foreach ( EventData data in this.Events )
            {
                data.Write( w );
            }
            w.Write( this.flag );
            w.Write( this.scale );
			w.Write( this.left );
			w.Write( this.top );
			w.Write( this.escape );
        }
    }
}
