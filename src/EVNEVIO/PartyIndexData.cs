/*
 * Holds one party's index entry: the in-progress scenario name and image, the members' data names,
 * the party name, its money, and an in-scenario flag. Read and Write handle the fields in one
 * shared fixed order. Both cast the stream to SjisCBinaryReader or SjisCBinaryWriter to handle the
 * member list, so any other reader or writer type causes an InvalidCastException.
 */
using System.Collections.Specialized;
using CWIDatas;
using System.IO;

namespace EVNEVIO
{
	/// <summary>
	/// パーティ
	/// </summary>
	public class PartyIndexData : DataWithIO
	{
		private string fileName = string.Empty;
		/// <summary>
		/// Read and then written back unchanged, so these two leading bytes round-trip untouched.
		/// </summary>
		short nazo0;
		//nazo1は、memberNameListが受け持つ。
		private string scenario;
		private ImageData image;
		private StringCollection memberNameList;
		private string partyName;
		private uint money;
		private byte inScenario;

		/// <summary>
		/// 冒険中のシナリオがあれば設定する
		/// </summary>
		public string PlayingScenarioName {
			get { return scenario; }
			set { scenario = value; }
		}
		/// <summary>
		/// シナリオ画像を設定する。
		/// </summary>
		public ImageData ScenarioImage {
			get { return image; }
			set { image = value; }
		}
		/// <summary>
		/// メンバーのデータ名のリスト。
		/// </summary>
		public StringCollection Members {
			get { if (null == memberNameList) memberNameList = new StringCollection();  return memberNameList; }
		}
		/// <summary>
		/// パーティ名。
		/// </summary>
		public string PartyName {
			get { return partyName;}
			set { partyName = value;}
		}
		/// <summary>
		/// 所持金。
		/// </summary>
		public uint Money {
			get { return money;}
			set { money = value;}
		}
		public bool InScenario {
			// Only a byte of exactly 1 counts here, whereas PartyData treats any non-zero byte as
			// being in a scenario.
			get { return (inScenario == 1); }
			set { inScenario = (byte)(value ? 1 : 0); }
		}
		public string FileName {
			get { return fileName; }
			set { fileName = value; }
		}
		public PartyIndexData() {
			// Created up front because Read calls image.Read directly and would fail on a null
			// field.
			image = new ImageData();
		}

		public override void Read(BinaryReader r) {
			nazo0 = r.ReadInt16();
			scenario = r.ReadString();
			image.Read(r);
			memberNameList = ((SjisCBinaryReader)r).ReadStringCollection();
			partyName = r.ReadString();
			money = r.ReadUInt32();
			inScenario = r.ReadByte();
		}
		public override void Write(BinaryWriter w) {
			w.Write(nazo0);
			w.Write(scenario);
			image.Write(w);
			((SjisCBinaryWriter)w).Write(Members);
			w.Write(partyName);
			w.Write(money);
			w.Write(inScenario);
		}
	}
}
