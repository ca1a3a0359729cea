/*
 * Plays background music and sound effects through winmm. Music goes through MCI string commands
 * on a single alias, my_sound, opened as mpegvideo and looped, while effects go through PlaySound
 * after the wave-out volume is set. Both volumes are kept on a 0 to 100 scale in static fields
 * that start at -1 and are filled on the first play call. They are read first from the device,
 * then overridden from cwex.ini, or for music from CardWirth.cfg when cwex.ini is absent.
 * currentPlayingFile records which file the alias holds, so it has to be cleared whenever the
 * alias is closed.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;

namespace EVNEVIO
{
    public static class MultiMedia
    {
        #region MIDI

        /// <summary>
        /// Path last opened under my_sound, or null when nothing is open; it is compared by plain
        /// string equality, so the same file written differently restarts playback.
        /// </summary>
        private static string currentPlayingFile = null;

        const int SND_ASYNC = 0x0001;    /*サウンドを非同期に再生します(このフラグが使用されなければ、同期的に再生する)。*/
        const int SND_FILENAME = 0x00020000;    /*pszSound は、サウンドの名前へのポインタです。*/

        ///<summary>winmm.dllのPlaySound関数</summary>
        [DllImport("winmm.dll")]
        private static extern int PlaySound(string s1, IntPtr i1, int i2);

        [DllImport("winmm.dll")]
        static extern int waveOutSetVolume(int uDeviceID, uint dwVolume);

        [DllImport("winmm.dll")]
        static extern int waveOutGetVolume(int uDeviceID, out uint lpdwVolume);

        [DllImport("winmm.dll")]
        public static extern int midiOutSetVolume(IntPtr hwo, uint dwVolume);

        [DllImport("winmm.dll")]
        static extern int mciSendString(string s1, System.Text.StringBuilder s2, int i1, IntPtr i2);

        /// <summary>
        /// -1 marks a volume not yet read; PlayMusicFile and SoundWavFile each test for it to run
        /// their one-time setup.
        /// </summary>
        private static int changedBGMVolume = -1;
        private static int changedSEVolume = -1;

        /// <summary>
        /// BGMファイルを再生する
        /// </summary>
        /// <param name="file"></param>
        public static void PlayMusicFile(string file, bool mute)
        {
            bool initialized = false;
            // One-time setup: DefReset.mid is opened under the alias only to query its volume and
            // is closed again, so this must run before the real file takes the same alias.
            if (changedBGMVolume == -1)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                Sound_open(FilePath.GetDataMidiFolder() + "\\DefReset.mid");
                mciSendString("status my_sound volume", sb, sb.Capacity, IntPtr.Zero);
                string s = sb.ToString();
                try
                {
                    // A missing file or a non-numeric reply makes int.Parse throw, and the volume
                    // falls back to 0; a later cwex.ini or CardWirth.cfg entry can still raise it.
                    changedBGMVolume = int.Parse(s);
                } catch (Exception)
                {
                    // 音量を取得するテンポラリのMIDIも存在しない場合や、音量が数字ではない場合
                    // 音量は実質的に0
                    changedBGMVolume = 0;
                }
                Sound_close();
                initialized = true;
            }
            if (initialized)
            {
                // Config values are applied after the device reading, so a valid setting in a file
                // overrides it.
                SetBGMInit();
            }
            if (mute)
            {
                // Muting stops and closes the alias and forgets the file, so the next unmuted call
                // opens the file again from the start.
                Sound_stop();
                Sound_close();
                currentPlayingFile = null;

            }
            else
            {
                // 現在再生中のファイルと同じならば、再生なし・継続
                if (file == currentPlayingFile)
                {
                    // Asking for the file that is already playing leaves it running instead of
                    // restarting it, and the volume is not reapplied in this case.
                    return;
                }
                // 再生中の場合は一旦停止してから
                if (currentPlayingFile != null)
                {
                    // Every file uses the same alias, so the old file is stopped and closed before
                    // the new one is opened under the same name.
                    Sound_stop();
                    Sound_close();
                }
                // 指定のファイルを設定してから再演奏する。
                currentPlayingFile = file;
                Sound_open(file);
                Sound_play();
            }
        }

        /// <summary>
        /// BGMの音量を初期化する（マシンにより音量が設定できないので、必要な処理）
        /// </summary>
        private static void SetBGMInit()
        {
            // cwex.ini takes precedence; CardWirth.cfg is read only if cwex.ini does not exist at
            // all, not when it merely lacks VolumeBGM.
            if (File.Exists(FilePath.ApplicationFolder + "\\cwex.ini"))
            {
                try
                {
                    string[] lines = File.ReadAllLines(FilePath.ApplicationFolder + "\\cwex.ini");
                    foreach (string line in lines)
                    {
                        // Only lines with exactly one '=' count, and the key must match exactly
                        // with no trimming, so "VolumeBGM = 50" is skipped; values outside 0 to
                        // 100 are ignored, and a later valid line wins over an earlier one.
                        string[] param = line.Split(new char[] { '=' });
                        if (param.Length == 2)
                        {
                            switch (param[0])
                            {
                                case "VolumeBGM":
                                    {
                                        int newVol = 100;
                                        // A non-numeric value throws, and the catch below ends the
                                        // whole scan, so the lines after it are never read.
                                        newVol = int.Parse(param[1]);
                                        if (newVol >= 0 && newVol <= 100)
                                        {
                                            changedBGMVolume = newVol;
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
                catch (System.Exception)
                {
                }
            } else if (File.Exists(FilePath.ApplicationFolder + "\\CardWirth.cfg"))
            {
                try
                {
                    string[] lines = File.ReadAllLines(FilePath.ApplicationFolder + "\\CardWirth.cfg");
                    foreach (string line in lines)
                    {
                        string[] param = line.Split(new char[]{'='});
                        if (param.Length == 2)
                        {
                            switch (param[0])
                            {
                                case "MusicVol":
                                    {
                                        int newVol = 100;
                                        newVol = int.Parse(param[1]);
                                        if (newVol >= 0 && newVol <= 100)
                                        {
                                            changedBGMVolume = newVol;
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
                catch (System.Exception)
                {
                }
            }
        }

        /// <summary>
        /// SEの音量の初期化（マシンにより音量が設定できないので、必要な処理）
        /// </summary>
        private static void SetSEInit()
        {
            // Effects have no fallback file, so without cwex.ini the device reading stays.
            if (File.Exists(FilePath.ApplicationFolder + "\\cwex.ini"))
            {
                try
                {
                    string[] lines = File.ReadAllLines(FilePath.ApplicationFolder + "\\cwex.ini");
                    foreach (string line in lines)
                    {
                        string[] param = line.Split(new char[] { '=' });
                        if (param.Length == 2)
                        {
                            switch (param[0])
                            {
                                case "VolumeSE":
                                    {
                                        int newVol = 100;
                                        newVol = int.Parse(param[1]);
                                        if (newVol >= 0 && newVol <= 100)
                                        {
                                            changedSEVolume = newVol;
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
                catch (System.Exception)
                {
                }
            }
       }

        public static void SoundClick() {
            MultiMedia.SoundWavFile(FilePath.GetWaveClick());
        }

        /// <summary>
        /// wavファイルを再生する
        /// </summary>
        /// <param name="file"></param>
        public static void SoundWavFile(string file)
        {
            bool initialized = false;
            if (changedSEVolume == -1)
            {
                uint lpdw;
                try
                {
                    // Only the low word of the reading is used; dividing by 0x28f (655) maps 0 to
                    // 0xFFFF onto 0 to 100, e.g. 0xFFFF gives 100 and 0x8000 gives 50.
                    waveOutGetVolume(0, out lpdw);
                    changedSEVolume = (ushort)(lpdw & 0xffff) / 0x28f;
                }
                catch (System.Exception)
                {
                    changedSEVolume = 0;
                }
                initialized = true;
            }
            if (initialized)
            {
                SetSEInit();
            }
            // Scales back up by 655 and puts the same value in both words, which waveOutSetVolume
            // reads as the two channels: volume 50 gives 32750, or 0x7FEE7FEE. The volume is set
            // again before every effect.
            int volumeData = 0x28f * changedSEVolume;
            uint lpNewVolume = (uint)((volumeData & 0xffff) | (volumeData << 16));
            waveOutSetVolume(0, lpNewVolume);
            // SND_ASYNC makes the call return at once, and SND_FILENAME makes the first argument a
            // file path.
            PlaySound(file, IntPtr.Zero, SND_ASYNC | SND_FILENAME);
        }


        private static int Sound_open(string fileName)
        {
            // The name is wrapped in quotes so that paths containing spaces reach MCI as a single
            // argument.
            return mciSendString("open \"" + fileName + "\" alias my_sound type mpegvideo", null, 0, IntPtr.Zero);
        }
        public static void Sound_close()
        {
            mciSendString("close my_sound", null, 0, IntPtr.Zero);
        }
        /// <summary>
        /// Volume is applied on each play, so a changed changedBGMVolume takes effect at the next
        /// file change; 50 becomes 500 on the 0 to 1000 scale.
        /// </summary>
        private static void Sound_play()
        {
            // MCI takes the volume from 0 to 1000.
            mciSendString("setaudio my_sound volume to " + (MultiMedia.changedBGMVolume * 10).ToString(), null, 0, IntPtr.Zero);
            // The repeat flag loops the file until it is stopped or closed.
            mciSendString("play my_sound repeat", null, 0 , IntPtr.Zero);
        }

        private static void Sound_stop()
        {
            mciSendString("stop my_sound", null, 0, IntPtr.Zero);
        }

        /// <summary>
        /// SoundのMp3を強制的に停止する
        /// </summary>
        public static void SoundStop()
        {
            // Same teardown as the mute path of PlayMusicFile, for callers that only want silence.
            Sound_stop();
            Sound_close();
            MultiMedia.currentPlayingFile = null;
        }

        #endregion
    }
}
