/*
 * Builds every file and folder path the program uses by joining ApplicationFolder, a backslash and
 * fixed folder or file names, and picks free file names for new cards, characters, parties and
 * images. ApplicationFolder and the data folder names are shared static state that every getter
 * reads on each call, so SetApplicationFolder, and SetDataFolderName if used, must run before any
 * path is built. The name pickers replace a name holding a forbidden character with a fixed
 * default, then add "(n)" until no file of that name exists. Embedded string and byte resources
 * are read through a ResourceManager set up once, and folders and files can be deleted or
 * recreated.
 */
using System;

namespace EVNEVIO
{
	public static class FilePath
	{

		/// <summary>
		/// Both start as null and are filled in by the static constructor, which runs after these
		/// field initializers.
		/// </summary>
		private static System.Reflection.Assembly curasm = null;
		private static System.Resources.ResourceManager rm = null;

		public static string SystemYadoFolderName = "Yado";
		public static string SystemScenarioFolderName = "Scenario";
		public static string SystemDataFolderName = "Data";
		/// <summary>
		/// Derived once from SystemDataFolderName during type initialization; static initializers
		/// run in textual order, so that field must stay declared above these. Assigning
		/// SystemDataFolderName directly later leaves these four unchanged; SetDataFolderName
		/// rebuilds them.
		/// </summary>
		private static string SystemDataTableFolderName = SystemDataFolderName + "\\Table";
		private static string SystemDataMidiFolderName = SystemDataFolderName + "\\Midi";
		private static string SystemDataWaveFolderName = SystemDataFolderName + "\\Wave";
		private static string SystemDataFaceFolderName = SystemDataFolderName + "\\Face";
		private static string SystemTempFolderName = "Temp";
		public static readonly string Environment_wyd = "Environment.wyd";
		private static readonly string Summary_wsm = "Summary.wsm";
		public static readonly string ExtPartyData = ".wpt";
		public static readonly string ExtIndexPartyData = ".wpl";
		private static readonly string ExtAlbumCharacterData = ".wrm";
		public static readonly string ExtCharacterData = ".wcp";		// キャラクタデータ
		public static readonly string ExtIndexCharacterData = ".wch";
		public static readonly string ExtBitmap = ".bmp";
		public static readonly string ExtPng = ".png";
		private static readonly string ExtWidData = ".wid";
		private static readonly string YadoImage = "AdventurersInn.bmp";
		private static readonly string MapWirth = "MapOfWirth.bmp";
		private static readonly string Billbmp = "Bill.bmp";
		private static readonly string Bookbmp = "Book.bmp";
		private static readonly string GameOverbmp = "GameOver.bmp";
		private static readonly string Logobmp = "Logo.bmp";
		private static readonly string DefInn = "DefInn.mid";
		private static readonly string DefOpen = "DefOpen.mid";
		private static readonly string DefOver = "DefOver.mid";
		private static readonly string BeyonedMyHeart = "BeyonedMyHeart.mid";
		private static readonly string WaveClick = "システム・クリック.wav";
		private static readonly string WavePage = "システム・改ページ.wav";
		private static readonly string WaveBattle = "システム・戦闘.wav";
		private static readonly string WaveConfuse = "効果（混乱）.wav";
		private static readonly string WaveInvalid = "システム・無効.wav";
		private static readonly string WaveEvade = "システム・回避.wav";
		private static readonly string WaveGet = "システム・収穫.wav";
		private static readonly string WaveEquip = "システム・装備.wav";
		/// <summary>
		/// Each mask is "*" plus an extension, e.g. "*.wpt", for use as a directory search pattern;
		/// the Ext fields they read must stay declared above them, or they would still be null here
		/// and the mask would be just "*".
		/// </summary>
		public static readonly string MaskPartyData = "*" + ExtPartyData;
		public static readonly string MaskIndexPartyData = "*" + ExtIndexPartyData;
		public static readonly string MaskAlbumCharacterData = "*" + ExtAlbumCharacterData;
		public static readonly string MaskIndexCharacterData = "*" + ExtIndexCharacterData;
		public static readonly string MaskCharacterData = "*" + ExtCharacterData;
		public static readonly string MaskBitmap = "*.bmp";
		public static readonly string MaskPng = "*.png";
		public static readonly string MaskGif = "*.gif";

		/// <summary>
		/// Null until SetApplicationFolder is called; string concatenation treats null as empty, so
		/// getters called earlier return paths starting with a backslash, such as "\Yado".
		/// </summary>
		public static string ApplicationFolder;
		/// <summary>
		/// Prefixes put before an inn name to form its temporary and backup folder names in
		/// GetYadoTempFolder and GetYadoBackupFolder.
		/// </summary>
		public static string TempYadoSymbol = "~";
		public static string BackupYadoSymbol = "_";
		/// <summary>
		/// A relative path, so it resolves against the process's current directory, not
		/// ApplicationFolder.
		/// </summary>
		public static string VariantExe = ".\\CardWirth.exe";
		public static System.Drawing.Color CWTransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);

		public static string PartyInitialNameEnd = "一行";



		public static readonly string CW_PATH = @"C:\CardWirth_AP";


		/// <summary>
		/// GetObject looks the name up in the resources set up by the static constructor; an
		/// unknown name gives null, and a resource of another type makes the cast throw
		/// InvalidCastException.
		/// </summary>
		public static string GetTextStream(string resourceName) {
			return (string)rm.GetObject(resourceName);
		}

		public static byte[] GetFileResource(string resourceName) {
			return (byte[])rm.GetObject(resourceName);
		}

		/// <summary>
		/// Runs once, before the first use of any member. The base name must match the full name of
		/// the embedded resources in this assembly, or GetObject fails when it is first called.
		/// </summary>
		static FilePath() {
			curasm = System.Reflection.Assembly.GetExecutingAssembly();
			rm = new System.Resources.ResourceManager("CWIEngine.Properties.Resources", curasm);
		}

		public static void SetApplicationFolder(string str) {
			ApplicationFolder = str;
		}

		/// <summary>
		/// Example: "Data2" makes GetDataWaveFolder return "&lt;app&gt;\Data2\Wave" and the table
		/// images resolve under "&lt;app&gt;\Data2\Table".
		/// </summary>
		public static void SetDataFolderName(string dataFolderName) {
			SystemDataFolderName = dataFolderName;
			SystemDataTableFolderName = SystemDataFolderName + "\\Table";
			SystemDataMidiFolderName = SystemDataFolderName + "\\Midi";
			SystemDataWaveFolderName = SystemDataFolderName + "\\Wave";
			SystemDataFaceFolderName = SystemDataFolderName + "\\Face";
		}

		public static string GetSystemYadoFolder() {
			return ApplicationFolder + "\\" + SystemYadoFolderName;
		}

		public static string GetSystemScenarioFolder() {
			return ApplicationFolder + "\\" + SystemScenarioFolderName;
		}

		/// <summary>
		/// This is a plain, case-sensitive string comparison. It is true only for a direct child of
		/// the scenario folder written in the same form. Trailing separators or different casing
		/// make it false. Both sides go through GetDirectoryName, which under Mono's path mapping
		/// turns backslashes into slashes.
		/// </summary>
		public static bool CheckScenaFolder(string folderPath) {
			// Appending a backslash before GetDirectoryName makes it return the scenario folder
			// itself rather than its parent, so it can be compared with the parent of folderPath.
			return (System.IO.Path.GetDirectoryName(GetSystemScenarioFolder() + "\\") == System.IO.Path.GetDirectoryName(folderPath));
		}

		public static string GetSystemDataFolder() {
			return ApplicationFolder + "\\" + SystemDataFolderName;
		}

		public static string GetDataTableFolder() {
			return ApplicationFolder + "\\" + SystemDataTableFolderName;
		}

		public static string GetDataWaveFolder() {
			return ApplicationFolder + "\\" + SystemDataWaveFolderName;
		}

		public static string GetDataMidiFolder() {
			return ApplicationFolder + "\\" + SystemDataMidiFolderName;
		}

		/// <summary>
		/// The image getters all join ApplicationFolder, the current table folder and a fixed file
		/// name, e.g. "&lt;app&gt;\Data\Table\AdventurersInn.bmp"; they do not check that the file
		/// exists.
		/// </summary>
		public static string GetYadoImageFile() {
			return ApplicationFolder + "\\" + SystemDataTableFolderName + "\\" + YadoImage;
		}

		public static string GetWirthMapFile() {
			return ApplicationFolder + "\\" + SystemDataTableFolderName + "\\" + MapWirth;
		}

		public static string GetBillFile() {
			return ApplicationFolder + "\\" + SystemDataTableFolderName + "\\" + Billbmp;
		}

		public static string GetBookFile() {
			return ApplicationFolder + "\\" + SystemDataTableFolderName + "\\" + Bookbmp;
		}

		public static string GetGameOverImageFile() {
			return ApplicationFolder + "\\" + SystemDataTableFolderName + "\\" + GameOverbmp;
		}

		public static string GetLogoFile() {
			return ApplicationFolder + "\\" + SystemDataTableFolderName + "\\" + Logobmp;
		}

		/// <summary>
		/// The MIDI getters follow the same pattern under the current Midi folder.
		/// </summary>
		public static string GetDefInnMidi() {
			return ApplicationFolder + "\\" + SystemDataMidiFolderName + "\\" + DefInn;
		}

		public static string GetDefOpenMidi() {
			return ApplicationFolder + "\\" + SystemDataMidiFolderName + "\\" + DefOpen;
		}

		public static string GetDefOverMidi() {
			return ApplicationFolder + "\\" + SystemDataMidiFolderName + "\\" + DefOver;
		}

		public static string GetBeyonedMyHeartMidi() {
			return ApplicationFolder + "\\" + SystemDataMidiFolderName + "\\" + BeyonedMyHeart;
		}

		/// <summary>
		/// The sound getters follow the same pattern under the current Wave folder.
		/// </summary>
		public static string GetWaveClick() {
			return ApplicationFolder + "\\" + SystemDataWaveFolderName + "\\" + WaveClick;
		}

		public static string GetWavePage() {
			return ApplicationFolder + "\\" + SystemDataWaveFolderName + "\\" + WavePage;
		}

		public static string GetWaveBattle() {
			return ApplicationFolder + "\\" + SystemDataWaveFolderName + "\\" + WaveBattle;
		}

		public static string GetWaveConfuse() {
			return ApplicationFolder + "\\" + SystemDataWaveFolderName + "\\" + WaveConfuse;
		}

		public static string GetWaveInvalid() {
			return ApplicationFolder + "\\" + SystemDataWaveFolderName + "\\" + WaveInvalid;
		}

		public static string GetWaveEvade() {
			return ApplicationFolder + "\\" + SystemDataWaveFolderName + "\\" + WaveEvade;
		}

		public static string GetWaveGet() {
			return ApplicationFolder + "\\" + SystemDataWaveFolderName + "\\" + WaveGet;
		}

		public static string GetWaveEquip() {
			return ApplicationFolder + "\\" + SystemDataWaveFolderName + "\\" + WaveEquip;
		}

		public static string GetSystemTempFolder() {
			return ApplicationFolder + "\\" + SystemTempFolderName;
		}

		/// <summary>
		/// Result is "&lt;app&gt;\&lt;face folder&gt;\&lt;sex name&gt;-&lt;age code&gt;", e.g.
		/// Age.Adult gives a "-ADT" suffix; an Age value not listed in the switch adds no suffix.
		/// The folder is created if missing, so this getter also changes the disk.
		/// </summary>
		public static string GetDataFaceFolder(Sex sex, Age age) {
			string folderPath = string.Empty;
			folderPath += ApplicationFolder + "\\" + SystemDataFaceFolderName + "\\" + sex.ToString();
			switch (age) {
				case Age.Child:
					folderPath += "-CHD";
					break;
				case Age.Young:
					folderPath += "-YNG";
					break;
				case Age.Adult:
					folderPath += "-ADT";
					break;
				case Age.Old:
					folderPath += "-OLD";
					break;
			}
			if (!System.IO.Directory.Exists(folderPath)) {
				System.IO.Directory.CreateDirectory(folderPath);
			}
			return folderPath;
		}

		/// <summary>
		/// Takes the sex-and-age folder name already formed, e.g. "&lt;sex&gt;-YNG", and likewise
		/// creates it if missing.
		/// </summary>
		public static string GetDataFaceFolder(string sexAgeFolder) {
			string folderPath = ApplicationFolder + "\\" + SystemDataFaceFolderName + "\\" + sexAgeFolder;
			if (!System.IO.Directory.Exists(folderPath)) {
				System.IO.Directory.CreateDirectory(folderPath);
			}
			return folderPath;
		}

		public static string GetYadoEnvironmentFile(string yadoFolder) {
			return yadoFolder + "\\" + Environment_wyd;
		}

		/// <summary>
		/// Joins the name as given, with no check for forbidden characters or clashes;
		/// GetPartyFileName picks a free name instead.
		/// </summary>
		public static string GetPartyFile(string yadoFolder, string party) {
			return yadoFolder + "\\" + party + ExtPartyData;
		}

		public static string GetIndexPartyFile(string yadoFolder, string party) {
			return yadoFolder + "\\" + party + ExtIndexPartyData;
		}

		public static string GetYadoWidFile(string yadoFolder, string widName) {
			return yadoFolder + "\\" + widName + ExtWidData;
		}

		/// <summary>
		/// Example: yadoName "Inn" gives "&lt;app&gt;\Yado\~Inn"; the backup form below gives
		/// "&lt;app&gt;\Yado\_Inn".
		/// </summary>
		public static string GetYadoTempFolder(string yadoName) {
			return GetSystemYadoFolder() + "\\" + TempYadoSymbol + yadoName;
		}

		public static string GetYadoBackupFolder(string yadoName) {
			return GetSystemYadoFolder() + "\\" + BackupYadoSymbol + yadoName;
		}


		/// <summary>
		/// These return a bare file name with no folder: the number in decimal between a fixed
		/// prefix and ".wid", e.g. 3 gives "Area3.wid".
		/// </summary>
		public static string FileArea(uint num) {
			return "Area" + num.ToString() + ".wid";
		}

		public static string FileBattle(uint num) {
			return "Battle" + num.ToString() + ".wid";
		}

		public static string FilePackage(uint num) {
			return "Package" + num.ToString() + ".wid";
		}

		public static string FileItem(uint num) {
			return "Item" + num.ToString() + ".wid";
		}

		public static string FileSkill(uint num) {
			return "Skill" + num.ToString() + ".wid";
		}

		public static string FileBeast(uint num) {
			return "Beast" + num.ToString() + ".wid";
		}

		public static string FileMate(uint num) {
			return "Mate" + num.ToString() + ".wid";
		}

		public static string FileInfo(uint num) {
			return "Info" + num.ToString() + ".wid";
		}

		public static string GetSummaryFile(string scenarioFolder) {
			return scenarioFolder + "\\" + Summary_wsm;
		}

		/// <summary>
		/// Gives the same value as GetSystemScenarioFolder.
		/// </summary>
		public static string GetScenarioFolder() {
			return ApplicationFolder + "\\" + SystemScenarioFolderName;
		}

		/// <summary>
		/// With no backslash (or slash, which Mono's Directory.GetFiles puts before the name),
		/// LastIndexOfAny gives -1, so the whole string is returned. A path ending in a separator
		/// gives an empty string.
		/// </summary>
		public static string FileNameFromPath(string fullpath) {
			return fullpath.Substring(fullpath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
		}

		public static string GetNameWithWid(string folder, string cardname) {
			return folder + "\\" + cardname + ".wid";
		}


		/// <summary>
		/// Returns only the free name, without folder or extension, unlike the pickers below that
		/// return a full path. Example: "Sword" when Sword.wid and Sword(2).wid exist gives
		/// "Sword(3)".
		/// </summary>
		public static string GetRenamedCardName(string folder, string cardname) {
			bool ret = true;
			string newCardName = cardname;
			string backupCardName = cardname;
			uint rentry = 1;
			while (ret) {
				// A name with a forbidden character is replaced whole, not cleaned; the default
				// holds none of them, so the next pass goes on to the existence check.
				if (isProhibition(backupCardName)) {
					newCardName = "Card";
					backupCardName = "Card";
					ret = true;
					continue;
				}
				if (System.IO.File.Exists(folder + "\\" + backupCardName + ".wid")) {
					rentry++;
					// The suffix is built from newCardName, so suffixes do not pile up: "Sword(2)"
					// is followed by "Sword(3)", not "Sword(2)(3)". rentry starts at 1 and is
					// raised before use, so the first suffix is "(2)".
					backupCardName = newCardName + "(" + rentry + ")";
					continue;
				}
				ret = false;
			}
			return backupCardName;
		}

		/// <summary>
		/// Same search as GetRenamedCardName with default "Pc" and ".bmp", but returns the full
		/// path in faceFolder.
		/// </summary>
		internal static string GetBmpFileName(string faceFolder, string name) {
			bool ret = true;
			string newCardName = name;
			string backupCardName = name;
			uint rentry = 1;
			while (ret) {
				if (isProhibition(backupCardName)) {
					newCardName = "Pc";
					backupCardName = "Pc";
					ret = true;
					continue;
				}
				if (System.IO.File.Exists(faceFolder + "\\" + backupCardName + ExtBitmap)) {
					rentry++;
					backupCardName = newCardName + "(" + rentry + ")";
					continue;
				}
				ret = false;
			}
			return faceFolder + "\\" + backupCardName + ExtBitmap;
		}

		/// <summary>
		/// Same search with default "Member" and the character extension; returns the full path in
		/// innFolder.
		/// </summary>
		public static string GetCharacterFileName(string innFolder, string name) {
			bool ret = true;
			string newCardName = name;
			string backupCardName = name;
			uint rentry = 1;
			while (ret) {
				if (isProhibition(backupCardName)) {
					newCardName = "Member";
					backupCardName = "Member";
					ret = true;
					continue;
				}
				if (System.IO.File.Exists(innFolder + "\\" + backupCardName + ExtCharacterData)) {
					rentry++;
					backupCardName = newCardName + "(" + rentry + ")";
					continue;
				}
				ret = false;
			}
			return innFolder + "\\" + backupCardName + ExtCharacterData;
		}

		/// <summary>
		/// As GetCharacterFileName, but checks and returns the index character extension.
		/// </summary>
		internal static string GetIndexCharacterFileName(string innFolder, string name) {
			bool ret = true;
			string newCardName = name;
			string backupCardName = name;
			uint rentry = 1;
			while (ret) {
				if (isProhibition(backupCardName)) {
					newCardName = "Member";
					backupCardName = "Member";
					ret = true;
					continue;
				}
				if (System.IO.File.Exists(innFolder + "\\" + backupCardName + ExtIndexCharacterData)) {
					rentry++;
					backupCardName = newCardName + "(" + rentry + ")";
					continue;
				}
				ret = false;
			}
			return innFolder + "\\" + backupCardName + ExtIndexCharacterData;
		}

		/// <summary>
		/// Same search with default "Party" and the party extension.
		/// </summary>
		public static string GetPartyFileName(string innFolder, string name) {
			bool ret = true;
			string newCardName = name;
			string backupCardName = name;
			uint rentry = 1;
			while (ret) {
				if (isProhibition(backupCardName)) {
					newCardName = "Party";
					backupCardName = "Party";
					ret = true;
					continue;
				}
				if (System.IO.File.Exists(innFolder + "\\" + backupCardName + ExtPartyData)) {
					rentry++;
					backupCardName = newCardName + "(" + rentry + ")";
					continue;
				}
				ret = false;
			}
			return innFolder + "\\" + backupCardName + ExtPartyData;
		}

		/// <summary>
		/// Same search with default "Retire" and the album character extension.
		/// </summary>
		public static string GetAlbumFileName(string innFolder, string name) {
			bool ret = true;
			string newCardName = name;
			string backupCardName = name;
			uint rentry = 1;
			while (ret) {
				if (isProhibition(backupCardName)) {
					newCardName = "Retire";
					backupCardName = "Retire";
					ret = true;
					continue;
				}
				if (System.IO.File.Exists(innFolder + "\\" + backupCardName + ExtAlbumCharacterData)) {
					rentry++;
					backupCardName = newCardName + "(" + rentry + ")";
					continue;
				}
				ret = false;
			}
			return innFolder + "\\" + backupCardName + ExtAlbumCharacterData;
		}

		/// <summary>
		/// The forbidden-name check runs once, before the loop, and the default depends on the card
		/// type; for any other type an error message is shown and the name is kept as given. Only
		/// the existence loop below adds "(n)" suffixes.
		/// </summary>
		public static string GetWidFileName(CWIDatas.WidIDtype type, string innFolder, string name) {
			string newCardName = name;
			string backupCardName = name;
			uint rentry = 1;
			if (isProhibition(backupCardName)) {
				if (type == CWIDatas.WidIDtype.アイテム) {
					newCardName = "Item";
					backupCardName = "Item";
				} else if (type == CWIDatas.WidIDtype.スキル) {
					newCardName = "Skill";
					backupCardName = "Skill";
				} else if (type == CWIDatas.WidIDtype.召喚獣) {
					newCardName = "Beast";
					backupCardName = "Beast";
				} else {
					// Something wrong
					PartyMaker.CWIErrorMessage("ありえないカード種別です。");
				}
			}
			while (System.IO.File.Exists(innFolder + "\\" + backupCardName + ExtWidData)) {
				rentry++;
				backupCardName = newCardName + "(" + rentry + ")";
			}
			return innFolder + "\\" + backupCardName + ExtWidData;
		}

		/// <summary>
		/// Deletes recursively, with all contents; any exception is swallowed, so the caller cannot
		/// tell whether the folder is gone.
		/// </summary>
		public static void DeleteFolder(string folderPath) {
			try {
				if (System.IO.Directory.Exists(folderPath)) {
					System.IO.Directory.Delete(folderPath, true);
				}
			} catch {
			}
		}

		/// <summary>
		/// Empties the folder by deleting and recreating it. If the delete fails, the error is
		/// ignored and CreateDirectory leaves the existing folder, contents included.
		/// </summary>
		public static void CreateFolder(string folderPath) {
			DeleteFolder(folderPath);
			System.IO.Directory.CreateDirectory(folderPath);
		}

		/// <summary>
		/// A failed delete is not rethrown; an error message with the exception text is shown
		/// instead.
		/// </summary>
		public static void DeleteFile(string filePath) {
			try {
				if (System.IO.File.Exists(filePath)) {
					System.IO.File.Delete(filePath);
				}
			} catch (Exception e) {
				PartyMaker.CWIErrorMessage("ファイルの削除に失敗しました。" + e.Message);
			}
		}

		public static bool isProhibition(string cardName) {
			// True when the name contains any of . / \ : * ? " < > | anywhere, e.g. "A.B" or "A:B"
			// is forbidden while "Sword" is not; an empty name has none of them and is allowed.
			// The dot is included, so any name with an extension is replaced by a default.
			string des = @".*[\.\/\\\:\*\?\""\<\>\|\\].*";
			if (System.Text.RegularExpressions.Regex.IsMatch(cardName, des)) {
				return true;
			}
			return false;
		}


	}
}
