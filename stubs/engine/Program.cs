// Stand-in for the game engine CardWirth.exe (FilePath.VariantExe, started from the program's folder),
// built a second time by ../editor/editor.csproj as the scenario editor cwxeditor.exe
// (ScenarioSearchDlg.btnCwxEditor_Click). It plays nothing: it appends "started <cwd> <args>" to
// engine-started.log (editor-started.log for the editor) in its current folder and exits.
using System;
using System.IO;

static class Program
{
	static void Main(string[] args)
	{
#if EDITOR
		const string log = "editor-started.log";
#else
		const string log = "engine-started.log";
#endif
		File.AppendAllText(log, "started " + Environment.CurrentDirectory + " " + string.Join(" ", args) + Environment.NewLine);
	}
}
