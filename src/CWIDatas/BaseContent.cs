/*
 * Serializes the content records of an event: the record's kind decides which of a small set of
 * shared fields (two strings, an unsigned and a signed integer, two bytes) carry its payload, and
 * in what order they appear in the stream. BaseContent handles the fixed layouts with one switch
 * in Read and a matching switch in Write, so the kind must be set through the constructor before
 * either is called. RandomSelectContent, ViewPosSizeContent and ViewReplaceContent override both
 * methods for records whose layout depends on flag bits or a count, and they reuse the inherited
 * fields where they fit. CellData is the per-cell record that ViewReplaceContent reads and writes
 * in sequence; it packs its width and format version into one integer.
 */
using System;
using System.IO;
using System.Collections.Specialized;

namespace CWIDatas
{
	/// <summary>
	/// Kind-tagged record. Read and Write never move the tag itself, so whoever builds the object
	/// must already know the kind, and what each shared field means depends on that kind.
	/// </summary>
	public class BaseContent : DataWithIO
	{
		/// <summary>
		/// Holds the kind as a byte; ContentKind casts it to and from ContentType.
		/// </summary>
		protected byte mykind;
		/// <summary>
		/// Shared payload slots. Only the Read and Write switches below say which slots a kind
		/// uses; slots a kind does not use keep their current values and are never written.
		/// </summary>
		protected string str;
		protected string str2;
		protected uint ui;
		protected int i;
		protected byte b;
		protected byte b2;

        // アクセサ /////////////////////////////////////////////////////////

		public string	StringData
		{
			get { return this.str; }
			set	{ this.str = value; }
		}

		public string	StringData2
		{
			get { return this.str2; }
			set	{ this.str2 = value; }
		}

		public uint		UInt
		{
			get { return this.ui; }
			set	{ this.ui = value; }
		}

		/// <summary>
		/// Has no setter, so b changes only through Read or through a subclass.
		/// </summary>
		public byte		Byte1
		{
			get { return this.b; }
		}

		public int		Int2
		{
			get { return this.i; }
			set	{ this.i = value; }
		}

		public byte		Byte2
		{
			get { return this.b2; }
		}

		public ContentType	ContentKind
		{
			get { return (ContentType)( this.mykind ); }
			set { this.mykind = (byte)value; }
		}

        // コンストラクタ ///////////////////////////////////////////////////

        public BaseContent( ContentType kind )
        {
            // Setting the kind here is what lets Read and Write pick a layout; assigning
            // ContentKind later changes the layout they use.
            this.ContentKind = kind;
        }

        // IO ///////////////////////////////////////////////////////////////

        public override void Read( BinaryReader r )
        {
            // Within each case, the field order is the wire order. Write repeats the same cases in
            // the same order, so a change here must be made in both switches, or every record
            // after this one in the stream is read from the wrong offset.
            switch ( ContentKind )
            {
            // str
            case ContentType.LinkStart:
            case ContentType.PlayBgm:
            case ContentType.PlaySound:
            case ContentType.BranchFlag:
            case ContentType.BranchMultiStep:
            case ContentType.SetStepUp:
            case ContentType.SetStepDown:
            case ContentType.ReverseFlag:
            case ContentType.CallStart:
            case ContentType.BranchStamp:
            case ContentType.GetStamp:
            case ContentType.LostStamp:
            case ContentType.BranchGossip:
            case ContentType.GetGossip:
            case ContentType.LostGossip:
            case ContentType.CheckFlag:
                this.str = r.ReadString();
                break;

            case ContentType.ViewDelete:
                // ViewDelete alone uses the reader's small-string form instead of ReadString, and
                // r must really be a SjisCBinaryReader or the cast throws InvalidCastException.
                this.str = ((SjisCBinaryReader)r).ReadSmallString();
                break;

            // str-uint
            case ContentType.SetStep:
            case ContentType.BranchStep:
                this.str = r.ReadString();
                // The string is followed by a 4-byte unsigned value.
                this.ui = r.ReadUInt32();
                break;

            // str-int-byte
            case ContentType.BranchCoupon:
            case ContentType.GetCoupon:
            case ContentType.LostCoupon:
            case ContentType.CheckStep:
                this.str = r.ReadString();
                // After the string come 4 + 1 = 5 fixed bytes: the signed value, then the byte.
                this.i = r.ReadInt32();
                this.b = r.ReadByte();
                break;

            // str-byte
            case ContentType.SetFlag:
                this.str = r.ReadString();
                this.b = r.ReadByte();
                break;

            // str-str
            case ContentType.SubstituteStep:
            case ContentType.SubstituteFlag:
            case ContentType.BranchStepCmp:
            case ContentType.BranchFlagCmp:
                this.str = r.ReadString();
                this.str2 = r.ReadString();
                break;

            // uint
            case ContentType.Battle:
            case ContentType.ChangeArea:
            case ContentType.Wait:
            case ContentType.BranchRandom:
            case ContentType.BranchCast:
            case ContentType.BranchInfo:
            case ContentType.BranchMoney:
            case ContentType.GetCast:
            case ContentType.GetInfo:
            case ContentType.GetMoney:
            case ContentType.LostCast:
            case ContentType.LostInfo:
            case ContentType.LostMoney:
            case ContentType.BranchPartyNumber:
            case ContentType.LinkPackage:
            case ContentType.CallPackage:
                // Each of these kinds carries only one 4-byte unsigned value and no string.
                this.ui = r.ReadUInt32();
                break;

            // uint-int-byte
            case ContentType.BranchItem:
            case ContentType.BranchSkill:
            case ContentType.BranchBeast:
            case ContentType.GetItem:
            case ContentType.GetSkill:
            case ContentType.GetBeast:
            case ContentType.LostItem:
            case ContentType.LostSkill:
            case ContentType.LostBeast:
                // These kinds carry 9 fixed bytes: 4 for ui, 4 for i, 1 for b.
                this.ui = r.ReadUInt32();
                this.i = r.ReadInt32();
                this.b = r.ReadByte();
                break;

            // byte
            case ContentType.End:
                this.b = r.ReadByte();
                break;
            
            // byte-byte
            case ContentType.MemberSelect:
            case ContentType.BranchStatus:
                // The two bytes, b before b2, are the whole payload.
                this.b = r.ReadByte();
                this.b2 = r.ReadByte();
                break;

            // byte-uint
            case ContentType.BranchLevel:
            case ContentType.BranchRound:
                this.b = r.ReadByte();
                // Here the byte precedes the 4-byte value, the reverse of the str-uint order.
                this.ui = r.ReadUInt32();
                break;

            // byte-byte-str
            case ContentType.BranchKeyCode:
                this.b = r.ReadByte();
                this.b2 = r.ReadByte();
                // BranchKeyCode is the only layout in this switch that puts its string after
                // fixed-width fields.
                this.str = r.ReadString();
                break;

            // These kinds read nothing at this level. RandomSelect, ViewPosSize and ViewReplace
            // get their payload from the overrides in the subclasses below.
            case ContentType.Start:
            case ContentType.GameOver:
            case ContentType.Message:
            case ContentType.ViewChange:
            case ContentType.Effect:
            case ContentType.AbilityCheck:
            case ContentType.Serif:
            case ContentType.ElapseTime:
            case ContentType.ShowParty:
            case ContentType.HideParty:
            case ContentType.EffectBreak:
            case ContentType.BranchArea:
            case ContentType.BranchBattle:
            case ContentType.BranchIsBattle:
            case ContentType.ReDisplay:
            case ContentType.RandomSelect:
            case ContentType.ViewPosSize:
            case ContentType.ViewReplace:
                break;

            // Any kind not listed also reads nothing, so it consumes no bytes from the stream.
            default:
                break;
            }
        }

        public override void Write( BinaryWriter w )
        {
            // Mirrors Read: each case writes the same fields in the same order, so a record read
            // and then written back has the same length.
            switch ( ContentKind )
            {
            // str
            case ContentType.LinkStart:
            case ContentType.PlayBgm:
            case ContentType.PlaySound:
            case ContentType.BranchFlag:
            case ContentType.BranchMultiStep:
            case ContentType.SetStepUp:
            case ContentType.SetStepDown:
            case ContentType.ReverseFlag:
            case ContentType.CallStart:
            case ContentType.BranchStamp:
            case ContentType.GetStamp:
            case ContentType.LostStamp:
            case ContentType.BranchGossip:
            case ContentType.GetGossip:
            case ContentType.LostGossip:
            case ContentType.CheckFlag:
                w.Write( this.str );
                break;

            // w must be a SjisCBinaryWriter, otherwise this cast throws InvalidCastException.
            case ContentType.ViewDelete:
                ((SjisCBinaryWriter)w).WriteSmallString( this.str );
                break;

            // str-uint
            case ContentType.SetStep:
            case ContentType.BranchStep:
                w.Write( this.str );
                w.Write( this.ui );
                break;

            // str-int-byte
            case ContentType.BranchCoupon:
            case ContentType.GetCoupon:
            case ContentType.LostCoupon:
            case ContentType.CheckStep:
                w.Write( this.str );
                w.Write( this.i );
                w.Write( this.b );
                break;

            // str-byte
            case ContentType.SetFlag:
                w.Write( this.str );
                w.Write( this.b );
                break;

            // str-str
            case ContentType.SubstituteStep:
            case ContentType.SubstituteFlag:
            case ContentType.BranchStepCmp:
            case ContentType.BranchFlagCmp:
                w.Write( this.str );
                w.Write( this.str2 );
                break;

            // uint
            case ContentType.Battle:
            case ContentType.ChangeArea:
            case ContentType.Wait:
            case ContentType.BranchRandom:
            case ContentType.BranchCast:
            case ContentType.BranchInfo:
            case ContentType.BranchMoney:
            case ContentType.GetCast:
            case ContentType.GetInfo:
            case ContentType.GetMoney:
            case ContentType.LostCast:
            case ContentType.LostInfo:
            case ContentType.LostMoney:
            case ContentType.BranchPartyNumber:
            case ContentType.LinkPackage:
            case ContentType.CallPackage:
                w.Write( this.ui );
                break;

            // uint-int-byte
            case ContentType.BranchItem:
            case ContentType.BranchSkill:
            case ContentType.BranchBeast:
            case ContentType.GetItem:
            case ContentType.GetSkill:
            case ContentType.GetBeast:
            case ContentType.LostItem:
            case ContentType.LostSkill:
            case ContentType.LostBeast:
                w.Write( this.ui );
                w.Write( this.i );
                w.Write( this.b );
                break;

            // byte
            case ContentType.End:
                w.Write( this.b );
                break;
            
            // byte-byte
            case ContentType.MemberSelect:
            case ContentType.BranchStatus:
                w.Write( this.b );
                w.Write( this.b2 );
                break;

            // byte-uint
            case ContentType.BranchLevel:
            case ContentType.BranchRound:
                w.Write( this.b );
                w.Write( this.ui );
                break;

            // byte-byte-str
            case ContentType.BranchKeyCode:
                w.Write( this.b );
                w.Write( this.b2 );
                w.Write( this.str );
                break;

            case ContentType.Start:
            case ContentType.GameOver:
            case ContentType.Message:
            case ContentType.ViewChange:
            case ContentType.Effect:
            case ContentType.AbilityCheck:
            case ContentType.Serif:
            case ContentType.ElapseTime:
            case ContentType.ShowParty:
            case ContentType.HideParty:
            case ContentType.EffectBreak:
            case ContentType.BranchArea:
            case ContentType.BranchBattle:
            case ContentType.BranchIsBattle:
            case ContentType.ReDisplay:
            case ContentType.RandomSelect:
            case ContentType.ViewPosSize:
            case ContentType.ViewReplace:
                break;

            default:
                break;
            }
        }
    }

    /// <summary>
    /// Random-selection record whose optional parts are announced by a flag byte. Bit 0x01 adds a
    /// level range and bit 0x02 adds a state byte. Its overrides do not call the base methods, so
    /// the layout is defined here alone.
    /// </summary>
    public class RandomSelectContent : BaseContent
    {
		/// <summary>
		/// Only Read assigns this flag; no member sets it. The sections Write emits therefore
		/// follow the last flag read, which is zero for a new object.
		/// </summary>
		private byte flag;

		public ランダム選択対象	Target
		{
			// Reuses the inherited byte b as the selection target.
			get	{ return (ランダム選択対象)this.b; }
		}

		public bool		WithLevel
		{
			get	{ return ( this.flag & 0x01 ) != 0; }
		}

        /// <summary>
        /// Bounds that the LevelFrom and LevelTo setters clamp to.
        /// </summary>
        private const uint		TARGET_MIN_LEVEL = 1;
        private const uint		TARGET_MAX_LEVEL = 99;
		public uint		LevelFrom
		{
			get	{ return this.ui; }
			// Clamps the value into 1..99: 0 becomes 1, 150 becomes 99, 42 stays 42. Read assigns
			// ui directly and does not pass through this clamp.
			set
			{ 
				if ( value < TARGET_MIN_LEVEL )
				{ this.ui = TARGET_MIN_LEVEL; } 
				else if ( value > TARGET_MAX_LEVEL )
				{ this.ui = TARGET_MAX_LEVEL; }
				else
				{ this.ui = value; }
			}
		}

		/// <summary>
		/// Upper end of the level range; the lower end is kept in the inherited ui.
		/// </summary>
		private uint	uiTo;
		public uint		LevelTo
		{
			get	{ return this.uiTo; }
			set
			{ 
				// Applies the same 1..99 clamp as LevelFrom.
				if ( value < TARGET_MIN_LEVEL )
				{ this.uiTo = TARGET_MIN_LEVEL; } 
				else if ( value > TARGET_MAX_LEVEL )
				{ this.uiTo = TARGET_MAX_LEVEL; }
				else
				{ this.uiTo = value; }
			}
		}


		public bool	WithState
		{
			get	{ return ( this.flag & 0x02 ) != 0; }
		}

		public 選択対象状態	State
		{
			// Reuses the inherited byte b2 as the state value.
			get	{ return (選択対象状態)this.b2; }
		}

        // コンストラクタ ///////////////////////////////////////////////////

        public RandomSelectContent() : base( ContentType.RandomSelect )
        {
            // Starts both ends of the range at the minimum level, so a new record holds a range
            // inside the bounds even before Read.
            this.ui = TARGET_MIN_LEVEL;
            this.uiTo = TARGET_MIN_LEVEL;
        }

        // IO ///////////////////////////////////////////////////////////////

        public override void Read( BinaryReader r )
        {
            // The target byte and the flag come first. The flag must be read before the tests
            // below, because they decide what follows.
            this.b = r.ReadByte();
            this.flag = r.ReadByte();

            // With flag 0x03 the record takes 1 + 1 + 4 + 4 + 1 = 11 bytes; with flag 0 it takes
            // only 2.
            if ( this.WithLevel )
            {
                this.ui = r.ReadUInt32();
                this.uiTo = r.ReadUInt32();
            }

            if ( this.WithState )
            {
                this.b2 = r.ReadByte();
            }
        }

        public override void Write( BinaryWriter w )
        {
            w.Write( this.b );
            w.Write( this.flag );

            // Uses the same bit tests as Read, so the written length matches the length that was
            // read.
            if ( this.WithLevel )
            {
                w.Write( this.ui );
                w.Write( this.uiTo );
            }

            if ( this.WithState )
            {
                w.Write( this.b2 );
            }
        }
    }

    /// <summary>
    /// Record made of a name string and a flag byte that selects optional position (0x01) and size
    /// (0x02) groups. Each group is a unit byte followed by two values in the reader's Read80UInt32
    /// encoding.
    /// </summary>
    public class ViewPosSizeContent : BaseContent
    {
		/// <summary>
		/// Only Read assigns this flag, and it decides which groups Write emits.
		/// </summary>
		private byte	flag;
        private byte    posUnit;
        private uint    posxParam;
        private uint    posyParam;
        private byte    sizeUnit;
        private uint    sizeWidthParam;
        private uint    sizeHeightParam;

		public bool		WithPos
		{
			get	{ return ( this.flag & 0x01 ) != 0; }
		}

		public bool		WithSize
		{
			get	{ return ( this.flag & 0x02 ) != 0; }
		}

        // コンストラクタ ///////////////////////////////////////////////////

        public ViewPosSizeContent()
            : base ( ContentType.ViewPosSize )
        {
        }

        // IO ///////////////////////////////////////////////////////////////

        public override void Read( BinaryReader r )
        {
            // The name uses the small-string form, so r must be a SjisCBinaryReader.
            this.str = ((SjisCBinaryReader)r).ReadSmallString();
            this.flag = r.ReadByte();
            // Position group: the unit byte, then x, then y.
            if ( this.WithPos )
            {
                this.posUnit = r.ReadByte();
                this.posxParam = ((SjisCBinaryReader)r).Read80UInt32();
                this.posyParam = ((SjisCBinaryReader)r).Read80UInt32();
            }
            if ( this.WithSize )
            {
                this.sizeUnit = r.ReadByte();
                this.sizeWidthParam = ((SjisCBinaryReader)r).Read80UInt32();
                this.sizeHeightParam = ((SjisCBinaryReader)r).Read80UInt32();
            }
        }

        /// <summary>
        /// Writes the same sequence as Read and skips any group whose flag bit is clear. Fields of
        /// a skipped group are neither read nor written, so they keep their values.
        /// </summary>
        public override void Write( BinaryWriter w )
        {
            ((SjisCBinaryWriter)w).WriteSmallString( this.str );
            w.Write( this.flag );
            if ( this.WithPos )
            {
                w.Write( this.posUnit );
                ((SjisCBinaryWriter)w).Write80UInt32( this.posxParam );
                ((SjisCBinaryWriter)w).Write80UInt32( this.posyParam );
            }
            if ( this.WithSize )
            {
                w.Write( this.sizeUnit );
                ((SjisCBinaryWriter)w).Write80UInt32( this.sizeWidthParam );
                ((SjisCBinaryWriter)w).Write80UInt32( this.sizeHeightParam );
            }
        }
    }

    /// <summary>
    /// Record holding a name string and a counted list of CellData entries.
    /// </summary>
    public class ViewReplaceContent : BaseContent
    {
        private System.Collections.Generic.List<CellData> cellList;

		/// <summary>
		/// Created on first access so callers can Add without a null check; Read and Write both go
		/// through this property.
		/// </summary>
		public System.Collections.Generic.List<CellData>	Cells
		{
			get
			{
				if ( this.cellList == null )
				{
					this.cellList = new System.Collections.Generic.List<CellData>();
				}
				return this.cellList;
			}
		}

        // コンストラクタ ///////////////////////////////////////////////////

        public ViewReplaceContent()
            : base ( ContentType.ViewReplace )
        {
        }

        // IO ///////////////////////////////////////////////////////////////

        public override void Read( BinaryReader r )
        {
            this.str = ((SjisCBinaryReader)r).ReadSmallString();
			// A 4-byte count comes first, and each pass of the loop consumes one full CellData
			// record, so the count decides where the next record in the stream begins.
			uint cellsCount = r.ReadUInt32();
            // Appends to the existing list, so any cells already present stay ahead of the ones
            // read.
            for ( ; cellsCount > 0; cellsCount-- )
            {
                CellData	cell = new CellData();
                cell.Read( r );
                this.Cells.Add( cell );
            }
        }

        public override void Write( BinaryWriter w )
        {
            ((SjisCBinaryWriter)w).WriteSmallString( this.str );
            // Count is an int, but it takes the same 4 bytes that Read takes as a uint.
            w.Write( this.Cells.Count );
            foreach ( CellData cell in this.Cells )
            {
                cell.Write( w );
            }
        }
    }

	/// <summary>
	/// One view cell. Its layout depends on Version, which is held inside widthANDversion, so that
	/// field has to be read before anything else can be decided.
	/// </summary>
	public class CellData : DataWithIO
	{
		/// <summary>
		/// Used only from Version 6 on: 2 selects the DispText/font block, 3 the Gradation/Argb
		/// block, 4 PlayerNo. Any other value adds no block.
		/// </summary>
		public byte		ExtCellType = 2;
		private int		left = 0;
		private int		top = 0;
		/// <summary>
		/// Packs two values: Width = value % CWData.VersionOffset and Version = value /
		/// CWData.VersionOffset. With K for VersionOffset, width 632 and version 5 are stored as
		/// 5*K + 632.
		/// </summary>
		private uint	widthANDversion = 0;

		private uint	height = 0;
		private string	file = null;
		private byte	mask = 0;

		public System.Collections.Specialized.StringCollection	DispText;
		public string	FontName = "ＭＳ 明朝";
		public uint		FontSize = 24;
		public uint		Argb = 0xFFFFFFFF; // 白 = 文字の色
		public byte		DecoFont = 0;
		public byte		NakaType = 0;
		public uint		NakaColor = 0xFFFFFFFF; // 白 = 中抜き部分の色
		public uint		NakaSize = 0;
        public byte     YoyakuByte = 0; // 拡張書式部分の予約。

        public byte     Gradation = 0;  // グラデーション
        public uint     ArgbLower = 0; // 下側のグラデ色

        public byte     PlayerNo = 1;

        public byte     CardFront = 0;

		private string	flag = null;
		private byte	visible = 0;
        public string   CellName = null;

		public uint		Version
		{
			// Integer division drops the width part.
			get { return widthANDversion / CWData.VersionOffset; }
			// Rebuilds the packed value from the current Width, so the width survives; Width must
			// stay below VersionOffset or it carries into the version.
			set { widthANDversion = (uint)this.Width + (value * CWData.VersionOffset); }
		}

		public int		Left
		{
			get { return left; }
			set { left = value; }
		}

		public int		Top
		{
			get { return top; }
			set { top = value; }
		}

		public int		Width
		{
			get { return (int)(widthANDversion % CWData.VersionOffset); }
			// Replaces only the width and keeps the current version.
			set { widthANDversion = (uint)value + (this.Version * CWData.VersionOffset); }
		}

		public int		Height
		{
			get { return (int)height; }
			set { height = (uint)value; }
		}

		public string	FileName
		{
			get { return file; }
			set { file = value; }
		}

		public bool		MaskOn
		{
			get { return mask != 0; }
			set { mask = (byte)(value ? 1 : 0); }
		}
		public byte		Mask
		{
			get { return mask; }
			set { mask = value; }
		}

		public string	FlagName
		{
			get { return flag; }
			set { flag = value; }
		}

		public bool		Visible
		{
			get { return visible != 0; }
			set { visible = (byte)(value ? 1 : 0); }
		}


		// 読込み
		public override void Read( BinaryReader r )
		{
			left = r.ReadInt32();
			top  = r.ReadInt32();
			// Width and version arrive packed together, and every later branch tests the Version
			// taken from this value.
			widthANDversion = r.ReadUInt32();
			height  = r.ReadUInt32();

			// Before version 6 this slot holds a file name string; from 6 on it holds a type byte.
			// For older data ExtCellType keeps its default of 2 and is never consulted.
			if ( this.Version < 6 )
			{
				file = r.ReadString();
			}
			else
			{
				this.ExtCellType = r.ReadByte();
			}

			mask = r.ReadByte();

			if ( this.Version >= 6 )
			{
                // Version 7 adds a CardFront byte right after the mask.
                if ( this.Version == 7 )
                {
                    this.CardFront = r.ReadByte();
                }

				if ( this.ExtCellType == 2 )
				{
					DispText = ((SjisCBinaryReader)r).ReadStringCollection();
					FontName = r.ReadString();
					FontSize = r.ReadUInt32();
					Argb = r.ReadUInt32();
					DecoFont = r.ReadByte();
					NakaType = r.ReadByte();
					NakaColor = r.ReadUInt32();
					NakaSize = r.ReadUInt32();
                    YoyakuByte = r.ReadByte();
				}
                else if ( this.ExtCellType == 3 )
                {
                    Gradation = r.ReadByte();
                    Argb = r.ReadUInt32();
                    // ArgbLower is present only when Gradation is nonzero; when it is absent the
                    // field keeps its previous value.
                    if ( Gradation != 0 )
                    {
                        ArgbLower = r.ReadUInt32();
                    }
                }
				else if ( this.ExtCellType == 4 )
				{
					PlayerNo = r.ReadByte();
				}
			}

			// A version 0 record ends after the mask. Any later version adds the flag name and the
			// visibility byte.
			if ( this.Version > 0 )
			{
				flag = r.ReadString();
				visible = r.ReadByte();
			}

            // CellName follows only in version 7 and uses the small-string form, so r must be a
            // SjisCBinaryReader.
            if ( this.Version == 7 )
            {
                this.CellName = ((SjisCBinaryReader)r).ReadSmallString();
            }
		}

		// 書込み
		public override void Write( BinaryWriter w )
		{
			// Writes the fields in Read's order and under the same Version and ExtCellType tests,
			// so a read-then-write round trip keeps the layout.
			w.Write( left );
			w.Write( top );
			w.Write( widthANDversion );
			w.Write( height );

			if ( this.Version < 6 )
			{
				w.Write( file );
			}
			else
			{
				w.Write( this.ExtCellType );
			}

			w.Write( mask );

			if ( this.Version >= 6 )
			{
                if ( this.Version == 7 )
                {
                    w.Write( this.CardFront );
                }

				if ( this.ExtCellType == 2 )
				{
					((SjisCBinaryWriter)w).Write( DispText );
					w.Write( FontName );
					w.Write( FontSize );
					w.Write( Argb );
					w.Write( DecoFont );
					w.Write( NakaType );
					w.Write( NakaColor );
					w.Write( NakaSize );
                    w.Write( YoyakuByte );
				}
                else if ( this.ExtCellType == 3 )
                {
                    w.Write( Gradation );
                    w.Write( Argb );
                    if ( Gradation != 0 )
                    {
                        w.Write( ArgbLower );
                    }
                }
				else if ( this.ExtCellType == 4 )
				{
					w.Write( PlayerNo );
				}
			}

			if ( this.Version > 0 )
			{
				w.Write( flag );
				w.Write( visible );
			}

            if ( this.Version == 7 )
            {
                ((SjisCBinaryWriter)w).WriteSmallString( this.CellName );
            }
		}

		// デフォルト値
		public void SetDefault()
		{
			Left = 0;
			Top = 0;
			// Version 5 selects the file-name layout and includes the flag and visibility fields.
			// Setting it before Width is harmless, because each setter keeps the other half of the
			// packed value.
			Version = 5;

			Width = 632;
			Height = 420;

			MaskOn = false;
			FlagName = null;
			Visible = true;
		}
	}
}
