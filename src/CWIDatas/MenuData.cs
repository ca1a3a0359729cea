/*
 * Holds one card entry: a kind byte, an embedded ImageData, a name, a version, an expression,
 * events, a flag name, a scale and a position, plus an image file name that is present only in
 * newer versions. Read and Write walk these fields in one fixed order. The image's own Read or
 * Write is called in place, so its bytes sit between the kind byte and the name. The version read
 * in mid-record decides whether the trailing file name is in the stream.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace CWIDatas
{
    public class MenuData : DataWithIO
    {
        /// <summary>
        /// Read and written, but no accessor exposes it.
        /// </summary>
        private byte            kindp;
        private ImageData       image;
        private string          name;
        private uint            version;
        private string          expression;
        private List<EventData> eventList = null;
        private string          flag = null;
        private uint            scale = 0;
        private int             left = 0;
        private int             top = 0;
		private string			imageFile = null;

		/// <summary>
		/// Never null: the constructor creates it and Read fills it in place.
		/// </summary>
		public ImageData		Image
		{
			get { return image; }
		}

		public string			CardName
		{
			get { return name; }
			set { name = value; }
		}

		public uint				Version
		{
			get { return version; }
			set { version = value; }
		}

		public string			Expression
		{
			get { return expression; }
			set { expression = value; }
		}

		public List<EventData>	Events
		{
			get
			{
				if ( eventList == null ) 
				{
					eventList = new List<EventData>();
				}
				return eventList;
			}
		}

		public string			FlagName
		{
			get { return flag; }
			set { flag = value; }
		}

		/// <summary>
		/// Clamps the value into CWData.CardScaleMin..CardScaleMax. Read assigns scale without this
		/// clamp.
		/// </summary>
		public uint				Scale
		{
			get { return scale; }
			set 
			{
				if ( value < CWData.CardScaleMin )
				{ scale = CWData.CardScaleMin; }
				else if ( value > CWData.CardScaleMax )
				{ scale = CWData.CardScaleMax; }
				else
				{ scale = value; }
			}
		}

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

		public string			ImageFileName
		{
			get { return imageFile; }
			set { imageFile = value; }
		}

        // コンストラクタ ///////////////////////////////////////////////////

        public MenuData()
        {
            this.image = new ImageData();
        }

        // IO ///////////////////////////////////////////////////////////////

        public override void Read( BinaryReader r )
        {
            this.kindp = r.ReadByte();
            image.Read( r );
            this.name = r.ReadString();
            this.version = r.ReadUInt32();
            this.expression = r.ReadString();
            uint eventCount = r.ReadUInt32();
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
			// The trailing image file name exists only when Version is greater than twice
			// CWData.VersionOffset. With K for that offset, a version of 2*K reads nothing more,
			// and 2*K + 1 reads the string.
			if ( this.Version > CWData.VersionOffset * 2 )
			{
				this.imageFile = r.ReadString();
			}
        }

        public override void Write( BinaryWriter w )
        {
            w.Write( this.kindp );
            this.image.Write( w );
            w.Write( this.name );
            w.Write( this.version );
            w.Write( this.expression );
            w.Write( this.Events.Count );
            foreach ( EventData data in this.Events )
            {
                data.Write( w );
            }
            w.Write( this.flag );
            w.Write( this.scale );
            w.Write( this.left );
            w.Write( this.top );
			// Uses the same test as Read, so changing Version after a read changes whether the
			// name is written.
			if ( this.Version > CWData.VersionOffset * 2 )
			{
				w.Write( this.imageFile );
			}
        }
    }
}
