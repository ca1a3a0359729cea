using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Collections.Specialized;

namespace CWIDatas
{
    /// <summary>
    /// Scenario summary record. Read and Write must keep the same field order, because the file has
    /// no tags and every field is found by its position.
    /// </summary>
    public class SummaryData : DataWithIO
    {
        private ImageData image;
        private string scenario;
        private string expression;
        private string author;
        private StringCollection needCoupon;
        private uint needCouponCount;
        private uint areaANDversion;
        private List<StepIndexData> stepList;
        private List<FlagIndexData> flagList;
        private int nazo0;
        private uint levelLow;
        private uint levelHigh;

        public ImageData Image
        {
            get { return image; }
        }
        public string ScenarioName
        {
            get { return scenario; }
            set { scenario = value; }
        }
        public string ScenarioExpression
        {
            get { return expression; }
            set { expression = value; }
        }
        public string Author
        {
            get { return author; }
            set { author = value; }
        }
        public StringCollection NeedCoupons
        {
            get
            {
                if (needCoupon == null) needCoupon = new StringCollection();
                return needCoupon;
            }
        }
        public uint NeedCouponCount
        {
            get { return needCouponCount; }
            set { needCouponCount = value; }
        }

        /// <summary>
        /// Version and AreaNumber share one stored uint as area + version * CWData.VersionOffset.
        /// If the offset were 10000, a stored 20042 would give version 2 and area 42.
        /// </summary>
        public uint Version
        {
            get { return areaANDversion / CWData.VersionOffset; }
            // The current area is kept and only the version part is replaced. An area that is not
            // below VersionOffset would spill into the version.
            set { areaANDversion = AreaNumber + value * CWData.VersionOffset; }
        }

        public uint AreaNumber
        {
            get { return areaANDversion % CWData.VersionOffset; }
            // The current version is kept and only the area part is replaced, so setting one half
            // never clears the other.
            set { areaANDversion = value + Version * CWData.VersionOffset; }
        }

        public List<StepIndexData> Steps
        {
            get
            {
                if (stepList == null) stepList = new List<StepIndexData>();
                return stepList;
            }
        }

        public List<FlagIndexData> Flags
        {
            get
            {
                if (flagList == null) flagList = new List<FlagIndexData>();
                return flagList;
            }
        }


        public uint LevelLow
        {
            get { return levelLow; }
            set { levelLow = value; }
        }

        public uint LevelHigh
        {
            get { return levelHigh; }
            set { levelHigh = value; }
        }

        public SummaryData()
            : base()
        {
            image = new ImageData();
        }

        public override void Read(BinaryReader r)
        {
            image.Read(r);
            scenario = r.ReadString();
            // The description uses the unterminated length-prefixed form, unlike the name and
            // author around it, so it has to be read with ReadStringCRLF.
            expression = ((SjisCBinaryReader)r).ReadStringCRLF();
            author = r.ReadString();
            needCoupon = ((SjisCBinaryReader)r).ReadStringCollection();
            needCouponCount = r.ReadUInt32();
            areaANDversion = r.ReadUInt32();
            // The count is unsigned, so a corrupt value makes the loop run until the stream ends,
            // and it then fails with EndOfStreamException.
            uint c = r.ReadUInt32();
            for (; c > 0; c--)
            {
                StepIndexData sid = new StepIndexData();
                sid.Read(r);
                Steps.Add(sid);
            }
            c = r.ReadUInt32();
            for (; c > 0; c--)
            {
                FlagIndexData sid = new FlagIndexData();
                sid.Read(r);
                Flags.Add(sid);
            }
            nazo0 = r.ReadInt32();
            // The two level fields are optional at the end of the file. When the file stops here
            // they stay 0, and Write still always emits them, so a rewritten short file grows by 8
            // bytes.
            if (r.PeekChar() != -1)
            {
                levelLow = r.ReadUInt32();
                levelHigh = r.ReadUInt32();
            }
        }

        public override void Write(BinaryWriter w)
        {
            image.Write(w);
            w.Write(scenario);
            ((SjisCBinaryWriter)w).WriteCRLF(expression);
            w.Write(author);
            ((SjisCBinaryWriter)w).Write(needCoupon);
            w.Write(needCouponCount);
            w.Write(areaANDversion);
            // Count is an int, so it is written as a 4-byte signed value. Read takes the same 4
            // bytes back as a uint.
            w.Write(Steps.Count);
            foreach (StepIndexData v in Steps) v.Write(w);
            w.Write(Flags.Count);
            foreach (FlagIndexData v in Flags) v.Write(w);
            // nazo0 is read and written unchanged, so that bytes whose meaning is unknown survive
            // a round trip.
            w.Write(nazo0);
            w.Write(levelLow);
            w.Write(levelHigh);
        }
    }

    public class CouponData : DataWithIO
    {
        private string str;
        private int point;

        public string Name
        {
            get { return str; }
            set { str = value; }
        }
        public int Point
        {
            get { return point; }
            set { point = value; }
        }
        public override void Read(BinaryReader r)
        {
            str = r.ReadString();
            point = r.ReadInt32();
        }

        public override void Write(BinaryWriter w)
        {
            w.Write(str);
            w.Write(point);
        }
    }

    /// <summary>
    /// Scenario progress record: the current area, the step, flag and card lists as "name=value"
    /// lines, and the cells.
    /// </summary>
    public class ScenarioData : DataWithIO
    {
        private short nazo1_0;
        private string folderpath;
        private uint areaNumber;
        private StringCollection stepValueStringList;
        private StringCollection flagValueStringList;
        private StringCollection npcCardStringList;
        private StringCollection infoCardStringList;
        private string bgmFilename;
        private List<CellData> cellList;

        public string ScenarioFolder
        {
            get { return folderpath; }
            set { folderpath = value; }
        }

        public uint AreaNumber
        {
            get { return areaNumber; }
            set { areaNumber = value; }
        }

        public StringCollection StepValues
        {
            get
            {
                if (stepValueStringList == null) stepValueStringList = new StringCollection();
                return stepValueStringList;
            }
            set
            {
                stepValueStringList = value;
            }
        }
        public StringCollection FlagValues
        {
            get
            {
                if (flagValueStringList == null) flagValueStringList = new StringCollection();
                return flagValueStringList;
            }
            set
            {
                flagValueStringList = value;
            }
        }
        public StringCollection PossessNpcCards
        {
            get
            {
                if (npcCardStringList == null) npcCardStringList = new StringCollection();
                return npcCardStringList;
            }
            set
            {
                npcCardStringList = value;
            }
        }
        public StringCollection PossessInfoCards
        {
            get
            {
                if (infoCardStringList == null) infoCardStringList = new StringCollection();
                return infoCardStringList;
            }
            set
            {
                infoCardStringList = value;
            }
        }

        public string BGMFile
        {
            get { return bgmFilename; }
            set { bgmFilename = value; }
        }

        public List<CellData> Cells
        {
            get
            {
                if (cellList == null) cellList = new List<CellData>();
                return cellList;
            }
            set
            {
                // A null assignment is ignored, so Cells never returns null.
                if (value != null) cellList = value;
            }
        }

        public override void Read(BinaryReader r)
        {
            nazo1_0 = r.ReadInt16();
            folderpath = r.ReadString();
            areaNumber = r.ReadUInt32();
            stepValueStringList = ((SjisCBinaryReader)r).ReadStringCollection();
            flagValueStringList = ((SjisCBinaryReader)r).ReadStringCollection();
            npcCardStringList = ((SjisCBinaryReader)r).ReadStringCollection();
            infoCardStringList = ((SjisCBinaryReader)r).ReadStringCollection();
            bgmFilename = r.ReadString();

            uint c = r.ReadUInt32();
            for (; c > 0; c--)
            {
                CellData cd = new CellData();
                cd.Read(r);
                Cells.Add(cd);
            }
        }

        public override void Write(BinaryWriter w)
        {
            // nazo1_0 is written back as it was read so that the record round-trips byte for byte.
            w.Write(nazo1_0);
            w.Write(folderpath);
            w.Write(areaNumber);
            ((SjisCBinaryWriter)w).Write(StepValues);
            ((SjisCBinaryWriter)w).Write(FlagValues);
            ((SjisCBinaryWriter)w).Write(PossessNpcCards);
            ((SjisCBinaryWriter)w).Write(PossessInfoCards);
            w.Write(bgmFilename);
            w.Write(Cells.Count);
            foreach(CellData cell in Cells)cell.Write(w);
        }

        /// <summary>ステップ値を追加設定する関数</summary>
        /// <param name="name">ステップ値を記憶している変数名</param>
        /// <param name="value">&lt;ステップ変数&gt;に設定したい値</param>
        public void SetStep(string name, int value)
        {
            for(int i = 0;i < StepValues.Count;i++)
            {
                // Only the text before the first '=' is compared. Matching is exact and
                // case-sensitive, and only the first match is updated.
                if(StepValues[i].Split('=')[0].Equals(name))
                {
                    StepValues[i] = name + "=" + value.ToString();
                    return;
                }
            }

            StepValues.Add(name + "=" + value.ToString());
        }

        /// <summary>ステップ値をインクリメントする関数</summary>
        /// <param name="name">ステップ値を記憶している変数名</param>
        public void AddStep(string name)
        {
            for (int i = 0; i < StepValues.Count; i++)
            {
                string[] nv_ara = StepValues[i].Split('=');
                if (nv_ara[0].Equals(name))
                {
                    // Throws if the stored entry has no '=' or a non-numeric value.
                    int nv_value = int.Parse(nv_ara[1]);

                    // The increment stops at 9, so a value of 9 stays 9. Values above 9 are still
                    // incremented.
                    StepValues[i] = name + "="
                        + ((nv_value + 1 == 10) ? 9 : nv_value + 1).ToString();
                    return;
                }
            }

            // A step that does not exist yet starts at 0, not 1.
            StepValues.Add(name + "=" + (0).ToString());
        }

        /// <summary>フラグ値を追加設定する関数</summary>
        /// <param name="name">フラグ値を記憶している変数名</param>
        /// <param name="value">&lt;フラグ変数&gt;に設定したい値</param>
        public void SetFlag(string name, int value)
        {
            for (int i = 0; i < FlagValues.Count; i++)
            {
                if (FlagValues[i].Split('=')[0].Equals(name))
                {
                    FlagValues[i] = name + "=" + value.ToString();
                    return;
                }
            }

            FlagValues.Add(name + "=" + value.ToString());
        }

        /// <summary>カード情報を追加設定する関数</summary>
        /// <param name="name">&lt;カード変数&gt;に追加したい変数名</param>
        public void SetInfo(string name)
        {
            // Duplicates are skipped, so each info card name appears at most once.
            foreach (string s in PossessInfoCards) if (s.Equals(name)) return;
            PossessInfoCards.Add(name);
        }
    }

    public class RenamedCardData : DataWithIO
    {
        private string renamedCardName;
        private uint count;
        private byte fix;
        public string RenamedName
        {
            get { return renamedCardName; }
            set { renamedCardName = value; }
        }
        public uint UseCount
        {
            get { return count; }
            set { count = value; }
        }
        public bool FixPossession
        {
            // Any stored byte other than 1 reads as false. Writing it back normalises it to 0.
            get { return fix == 1; }
            set { fix = value ? (byte)1 : (byte)0; }
        }
        public override void Read(BinaryReader r)
        {
            renamedCardName = r.ReadString();
            count = r.ReadUInt32();
            fix = r.ReadByte();
        }
        public override void Write(BinaryWriter w)
        {
            w.Write(renamedCardName);
            w.Write(count);
            w.Write(fix);
        }
    }

    /// <summary>
    /// Base for records that serialize themselves. The file and byte-array overloads always wrap
    /// the stream in the Shift-JIS reader and writer, and the record types depend on that when they
    /// cast.
    /// </summary>
    public abstract class DataWithIO
    {
        public abstract void Read(BinaryReader r);
        public abstract void Write(BinaryWriter w);

        public virtual void Read(string file)
        {
            using (BinaryReader r = new SjisCBinaryReader(File.OpenRead(file))) Read(r);
        }

        public virtual void Read(byte[] allBytes)
        {
            using (BinaryReader r = new SjisCBinaryReader(new MemoryStream(allBytes))) Read(r);
        }

        public virtual void Write(string file)
        {
            using (BinaryWriter w = new SjisCBinaryWriter(File.Create(file))) Write(w);
        }
    }

    public class SjisCBinaryReader : BinaryReader
    {
        private static Encoding sjisEnc = Encoding.GetEncoding("shift-jis");
        private static char[] CR = { '\r' };
        private static char[] LF = { '\n' };

        public SjisCBinaryReader(Stream output)
            : base(output, SjisCBinaryReader.sjisEnc) { }

        /// <summary>
        /// The length includes a trailing NUL byte, so a value of 5 means 4 text bytes followed by
        /// the NUL. A length of 0 asks for -1 bytes and throws.
        /// </summary>
        public override string ReadString()
        {
            int length = ReadInt32();
            byte[] bytes = ReadBytes(length - 1);
            if (bytes.Length < length - 1) throw new EndOfStreamException();
            // This consumes the NUL terminator. Its value is not checked.
            ReadByte();
            return sjisEnc.GetString(bytes);
        }

        public string ReadBytesString(int bytes)
        {
            byte[] ba = ReadBytes(bytes - 1);
            if (ba.Length < bytes - 1) throw new EndOfStreamException();
            ReadByte();
            return sjisEnc.GetString(ba);
        }

        /// <summary>
        /// Here the length covers only the text bytes, with no terminator, so 0 gives an empty
        /// string.
        /// </summary>
        public string ReadStringCRLF()
        {
            int length = ReadInt32();
            byte[] bytes = ReadBytes(length);
            if (bytes.Length < length) throw new EndOfStreamException();
            return sjisEnc.GetString(bytes);
        }

        public StringCollection ReadStringCollection()
        {
            int length = ReadInt32();
            if (length == 0) return new StringCollection();
            byte[] bytes = ReadBytes(length);
            if (bytes.Length < length) throw new EndOfStreamException();
            // Each line ends with CRLF, so splitting on LF leaves an empty last piece. That piece
            // is dropped by stopping at Length - 1, and the CR is trimmed from each line. A last
            // line without a trailing LF is lost.
            string[] strArray = sjisEnc.GetString(bytes).Split(SjisCBinaryReader.LF);
            StringCollection result = new StringCollection();
            for (int i = 0, e = strArray.Length - 1; i < e; i++) result.Add(strArray[i].TrimEnd(SjisCBinaryReader.CR));
            return result;
        }

        /// <summary>
        /// Collection with a variable-length size prefix, using the same scheme as Read80UInt32. A
        /// single 0 byte means empty.
        /// </summary>
        public StringCollection Read80StringCollection()
        {
            byte tmp = ReadByte();
            if (tmp == 0) return new StringCollection();

            int length = 0;
            int coef = 1;
            while (tmp >= 128)
            {
                tmp -= 128;
                length += coef * tmp;
                if (coef == 1) coef = 128;
                else coef = coef * 256 + 128;
                tmp = ReadByte();
            }
            length += tmp * coef;

            byte[] bytes = ReadBytes(length);
            if (bytes.Length < length) throw new EndOfStreamException();
            string[] strArray = sjisEnc.GetString(bytes).Split(SjisCBinaryReader.LF);
            StringCollection result = new StringCollection();
            for (int i = 0, e = strArray.Length - 1; i < e; i++) result.Add(strArray[i].TrimEnd(SjisCBinaryReader.CR));
            return result;
        }

        /// <summary>
        /// The stored byte is twice the byte length, so a stored 10 reads 5 bytes. An odd value
        /// rounds down.
        /// </summary>
        public string ReadSmallString()
        {
            byte length = ReadByte();
            byte[] bytes = ReadBytes(length / 2);
            if (bytes.Length < length / 2) throw new EndOfStreamException();
            return sjisEnc.GetString(bytes);
        }

        public string ReadByteString()
        {
            byte length = ReadByte();
            byte[] bytes = ReadBytes(length);
            if (bytes.Length < length) throw new EndOfStreamException();
            return sjisEnc.GetString(bytes);
        }

        /// <summary>
        /// Variable-length integer: a byte of 128 or more carries (byte - 128) and continues. The
        /// weights go 1, 128, then coef*256+128, so 32896 for the third byte. The sequence 0x85
        /// 0x02 decodes as 5 + 2*128 = 261.
        /// </summary>
        public uint Read80UInt32()
        {
            byte tmp = ReadByte();
            uint result = 0;
            uint coef = 1;
            while (tmp >= 128)
            {
                tmp -= 128;
                result += coef * tmp;
                if (coef == 1) coef = 128;
                else coef = coef * 256 + 128;
                tmp = ReadByte();
            }
            result += tmp * coef;
            return result;
        }
    }

    public class SjisCBinaryWriter : BinaryWriter
    {
        private static Encoding sjisEnc = Encoding.GetEncoding("shift-jis");

        public SjisCBinaryWriter(Stream output)
            : base(output, SjisCBinaryWriter.sjisEnc) { }

        /// <summary>
        /// The layout matches SjisCBinaryReader.ReadString: an int length that counts the NUL, then
        /// the bytes, then the NUL. Null is written like an empty string, so it reads back as "".
        /// </summary>
        public override void Write(string value)
        {
            if (value == null)
            {
                Write(1);
                Write((byte)0);
            }
            else
            {
                byte[] bytes = sjisEnc.GetBytes(value.ToCharArray());
                Write(bytes.Length + 1);
                Write(bytes);
                Write((byte)0);
            }
        }

        public void WriteCRLF(string value)
        {
            if (value == null)
            {
                // Null is written as a zero length and reads back as an empty string, not null.
                Write(0);
            }
            else
            {
                byte[] bytes = sjisEnc.GetBytes(value.ToCharArray());
                Write(bytes.Length);
                Write(bytes);
            }
        }

        public void Write(StringCollection value)
        {
            if (value == null || value.Count == 0)
            {
                Write(0);
            }
            else
            {
                int length = 0;
                // Each line adds 2 bytes for CRLF, so ["ab","c"] gives a length of 4 + 3 = 7.
                foreach (string str in value) length += sjisEnc.GetByteCount(str.ToCharArray()) + 2;
                Write(length);
                foreach (string str in value)
                {
                    byte[] bytes = sjisEnc.GetBytes(str.ToCharArray());
                    Write(bytes);
                    Write((byte)'\r');
                    Write((byte)'\n');
                }
            }
        }

        public void Write80(StringCollection value)
        {
            if (value == null || value.Count == 0)
            {
                Write((byte)0);
            }
            else
            {
                int length = 0;
                foreach (string str in value) length += sjisEnc.GetByteCount(str.ToCharArray()) + 2;
                Write80UInt32((uint)length);
                foreach (string str in value)
                {
                    byte[] bytes = sjisEnc.GetBytes(str.ToCharArray());
                    Write(bytes);
                    Write((byte)'\r');
                    Write((byte)'\n');
                }
            }
        }

        public void WriteSmallString(string value)
        {
            if (value == null)
            {
                Write((byte)0);
            }
            else
            {
                byte[] bytes = sjisEnc.GetBytes(value.ToCharArray());
                // The length is stored doubled to match ReadSmallString. Above 127 bytes the cast
                // wraps, and the prefix no longer matches the data.
                Write((byte)(bytes.Length * 2));
                Write(bytes);
            }
        }

        public void WriteByteString(string value)
        {
            if (value == null)
            {
                Write((byte)0);
            }
            else
            {
                byte[] bytes = sjisEnc.GetBytes(value.ToCharArray());
                // A single length byte holds at most 255. Longer text is truncated in the prefix
                // but written in full.
                Write((byte)bytes.Length);
                Write(bytes);
            }
        }

        public void Write80UInt32(uint value)
        {
            uint tmp = value;
            do
            {
                // Each byte carries the low 7 bits, with 128 added while more bytes follow, as
                // Read80UInt32 reads them: 261 gives 0x85 0x02.
                byte b = (tmp >= 128) ? (byte)((tmp % 128u) + 128u) : (byte)tmp;
                Write(b);
                tmp /= 128u;
            } while (tmp > 0);
        }
    }
}
