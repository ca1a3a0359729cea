/*
 * Holds one character entry and moves it to and from a binary stream. Read and Write handle the
 * same fixed sequence: a short, the name, the image block, the level, a coupon list, another
 * short, then seven 16-bit stats. Both methods must keep this order, or every later field is
 * misread. Both also need the SjisCBinaryReader or SjisCBinaryWriter subclasses, because the
 * coupon list goes through them.
 */
using System.Collections.Specialized;
using System.IO;

using CWIDatas;

namespace EVNEVIO
{
    public class IndexCharacterData : DataWithIO
    {
        private string fileName = string.Empty;

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        /// <summary>
        /// Read and written back unchanged so a round trip keeps these bytes.
        /// </summary>
        private short nazo1_0;

        private string characterName;

        private ImageData image;

        private ushort level_h;

        private StringCollection couponStringList;

        private short nazo2_0;

        private short ep_h;
        private short dex_h;
        private short agl_h;
        private short int_h;
        private short str_h;
        private short vit_h;

        private short min_h;

        public string Name
        {
            get { return characterName; }
            set { characterName = value; }
        }

        public ImageData Image
        {
            get { return image; }
            set { image = value; }
        }

        public uint Level
        {
            get { return level_h; }
            // The uint is cut to 16 bits in an unchecked context, so 70000 is stored as 4464.
            set { level_h = ( ushort )value; }
        }

        public StringCollection Coupons
        {
            // Created on first access so callers can add coupons before any Read, and Read swaps
            // in the list it decodes.
            get
            {
                if ( couponStringList == null )
                {
                    couponStringList = new StringCollection();
                }
                return couponStringList;
            }
        }

        public int EP
        {
            get { return ep_h; }
            // Cut to 16 bits like the other stat setters, so 40000 reads back as -25536.
            set { ep_h = ( short )value; }
        }

        public int Dex
        {
            get { return dex_h; }
            set { dex_h = ( short )value; }
        }

        public int Agl
        {
            get { return agl_h; }
            set { agl_h = ( short )value; }
        }

        public int Int
        {
            get { return int_h; }
            set { int_h = ( short )value; }
        }

        public int Str
        {
            get { return str_h; }
            set { str_h = ( short )value; }
        }

        public int Vit
        {
            get { return vit_h; }
            set { vit_h = ( short )value; }
        }

        public int Min
        {
            get { return min_h; }
            set { min_h = ( short )value; }
        }

        public IndexCharacterData()
        {
            // Allocated here so Read can fill it in place through image.Read.
            image = new ImageData();
        }

        public override void Read( BinaryReader r )
        {
            nazo1_0 = r.ReadInt16();
            characterName = r.ReadString();
            image.Read( r );
            level_h = r.ReadUInt16();
            // Throws InvalidCastException unless the reader is a SjisCBinaryReader.
            couponStringList = ( ( SjisCBinaryReader )r ).ReadStringCollection();
            nazo2_0 = r.ReadInt16();
            ep_h = r.ReadInt16();
            dex_h = r.ReadInt16();
            agl_h = r.ReadInt16();
            int_h = r.ReadInt16();
            str_h = r.ReadInt16();
            vit_h = r.ReadInt16();
            min_h = r.ReadInt16();
        }

        /// <summary>
        /// If the writer is not a SjisCBinaryWriter, the coupon cast throws after the earlier
        /// fields are already written.
        /// </summary>
        public override void Write( BinaryWriter w )
        {
            w.Write( nazo1_0 );
            w.Write( characterName );
            image.Write( w );
            w.Write( level_h );
            ( ( SjisCBinaryWriter )w ).Write( couponStringList );
            w.Write( nazo2_0 );
            w.Write( ep_h );
            w.Write( dex_h );
            w.Write( agl_h );
            w.Write( int_h );
            w.Write( str_h );
            w.Write( vit_h );
            w.Write( min_h );
        }
    }
}
