/*
 * Edits the settings of one shared InnData and manages inn folders on disk. Load copies the inn's
 * fields into the controls, the version combo turns on the controls that apply to each data
 * version, and the OK handler writes every control back into the same InnData before closing.
 * Cancel closes without writing anything. Other buttons open sub-dialogs on the same inn instance,
 * create a new inn folder with an environment file, or delete a chosen inn folder together with
 * its "~" work folder. SetNewYadoName refreshes the suggested name after each create or delete.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace EVNEVIO.Dialog {
    public partial class YadoExtendDlg : Form {
        private Form _owner;
        private InnData inn;
        public YadoExtendDlg() {
            InitializeComponent();
        }
        /// <summary>
        /// Centers the dialog over the owner, so owner must not be null. The form is fixed at
        /// 640x480, so for an owner at Left 100 with Width 800 the dialog gets Left 100 + (800 -
        /// 640) / 2 = 180.
        /// </summary>
        public YadoExtendDlg( Form owner, InnData inn ) {
            InitializeComponent();
            _owner = owner;
            StartPosition = FormStartPosition.Manual;
            Left = _owner.Left + ((_owner.Width - Width) / 2);
            Top = _owner.Top + ((_owner.Height - Height) / 2);
            this.inn = inn;
        }

        /// <summary>
        /// Any Version string other than the two checked here, including null, is treated as
        /// ver1.28 (index 0). Assigning SelectedIndex also raises cmbVersion_SelectedIndexChanged,
        /// which repeats the same enabling and hiding of controls.
        /// </summary>
        private void YadoExtendDlg_Load( object sender, EventArgs e ) {
            SetNewYadoName();
            cmbVersion.Items.Clear();
            // The order of these items is the index mapping used here, in
            // cmbVersion_SelectedIndexChanged and in btnEnd_Click: 0 is DATAVERSION_10, 1 is
            // DATAVERSION_11 and 2 is DATAVERSION_12.
            cmbVersion.Items.Add( new VersionItem(){ ComboText="ver1.28",    Name="DATAVERSION_10" } );
            cmbVersion.Items.Add( new VersionItem(){ ComboText="ver1.29～ver1.50",    Name="DATAVERSION_11" } );
            cmbVersion.Items.Add( new VersionItem(){ ComboText="Next(非対応)",        Name="DATAVERSION_12" } );
            if ( inn.Version == "DATAVERSION_11" ) {
                cmbVersion.SelectedIndex = 1;
                chkSnt6.Checked = inn.BackGroundEffect;
                chkSnt6.Enabled = true;
                groupBox2.Enabled = true;
                lblCardBattle.Visible = false;
                numCardBattle.Visible = false;
            } else if ( inn.Version == "DATAVERSION_12" ) {
                cmbVersion.SelectedIndex = 2;
                chkSnt6.Checked = inn.BackGroundEffect;
                chkSnt6.Enabled = true;
                groupBox2.Enabled = false;
                lblCardBattle.Visible = true;
                numCardBattle.Visible = true;
            } else {
                cmbVersion.SelectedIndex = 0;
                chkSnt6.Checked = false;
                chkSnt6.Enabled = false;
                groupBox2.Enabled = true;
                lblCardBattle.Visible = false;
                numCardBattle.Visible = false;
            }
            numCardAnime.Value = inn.CardSpeed;
            numBack.Value = inn.ViewSpeed;
            numMessage.Value = inn.MessageSpeed;
            // Battle card speed exists only for DATAVERSION_12. For other versions the control
            // stays hidden at its default of 0.
            if ( inn.Version == "DATAVERSION_12" ) {
                numCardBattle.Value = inn.CardSpeedBattle;
            }
            // For DATAVERSION_12 the sound group is disabled, so the BGM and effect flags are
            // neither loaded here nor saved on OK.
            if ( inn.Version != "DATAVERSION_12" ) {
                chkBGM.Checked = inn.BgmON;
                chkEffect.Checked = inn.SoundON;
            }
            cmbBack.Items.Clear();
            // Adds the names of enum values 0 to 3, so the list index equals the enum value.
            // SelectedIndex throws if BackGroundAnimation is outside 0 to 3.
            for ( int ix = 0; ix <= 3; ++ix ) {
                cmbBack.Items.Add( ((InnData.BackGroundAnimationEnum)ix).ToString() );
            }
            cmbBack.SelectedIndex = (int)inn.BackGroundAnimation;
            numBoardColor.Value = inn.MessageLight;
            chkDeco.Checked = inn.DecoFontON;
            cmbScenario.Items.Clear();
            // The scenario list is built from the version at load time only. Changing cmbVersion
            // does not rebuild it, and btnEnd_Click casts the same index to the enum of whichever
            // version is selected at that point.
            if ( inn.Version == "DATAVERSION_12" ) {
                for ( int ix = 0; ix <= 3; ++ix ) {
                    cmbScenario.Items.Add( ((InnData.DispScenarioEnumV12)ix).ToString() );
                }
                cmbScenario.SelectedIndex = (int)inn.DispScenarioEffectV12;
            } else {
                for ( int ix = 0; ix <= 3; ++ix ) {
                    cmbScenario.Items.Add( ((InnData.DispScenarioEnum)ix).ToString() );
                }
                cmbScenario.SelectedIndex = (int)inn.DispScenarioEffect;
            }
            chkHosei1.Checked = inn.ReduceCardCorrectionON;
            chkHosei2.Checked = inn.MagnifyCardCorrectionON;
            chkSnt1.Checked = inn.AutoLoadON;
            chkSnt2.Checked = inn.BackGroundCancelON;
            chkSnt3.Checked = inn.MoneyEffectON;
            chkSnt4.Checked = inn.SkipEventByRightClickON;
            chkSnt5.Checked = inn.KeepMaxLevelON;
            // The checkbox means "game inn", which is the inverse of IsDebugInn.
            chkGame.Checked = !inn.IsDebugInn;
        }
        private void YadoExtendDlg_Shown( object sender, EventArgs e ) {

        }
        private void YadoExtendDlg_FormClosing( object sender, FormClosingEventArgs e ) {

        }

        /// <summary>
        /// version 変更時処理
        /// </summary>
        private void cmbVersion_SelectedIndexChanged( object sender, EventArgs e ) {
            // For ver1.28 the background-effect option is cleared as well as disabled, so OK then
            // saves BackGroundEffect as false. For index 1, chkSnt6 keeps its current checked
            // state.
            if ( cmbVersion.SelectedIndex == 0 ) {  // ver1.28
                chkSnt6.Checked = false;
                chkSnt6.Enabled = false;
                groupBox2.Enabled = true;
                lblCardBattle.Visible = false;
                numCardBattle.Visible = false;
            } else if ( cmbVersion.SelectedIndex == 1 ) {   // ver1.29 - ver1.50
                chkSnt6.Enabled = true;
                groupBox2.Enabled = true;
                lblCardBattle.Visible = false;
                numCardBattle.Visible = false;
            } else {    // Next
                chkSnt6.Enabled = true;
                groupBox2.Enabled = false;
                lblCardBattle.Visible = true;
                numCardBattle.Visible = true;
            }
        }

        /// <summary>
        /// 宿ゴシップボタン処理
        /// </summary>
        private void btnGoship_Click( object sender, EventArgs e ) {
            // Each sub-dialog receives this form and the same inn instance, and is disposed once
            // ShowDialog returns.
            using ( MoveCouponDlg dlg = new MoveCouponDlg( this, inn, MoveCouponDlg.ListType.GoshipList ) ) {
                dlg.ShowDialog();
            }
        }
        /// <summary>
        /// 宿文字列検索ボタン処理
        /// </summary>
        private void btnInnString_Click( object sender, EventArgs e ) {
            using ( TextSearchDlg dlg = new TextSearchDlg( this, inn ) ) {
                dlg.ShowDialog();
            }
        }
        /// <summary>
        /// OKボタン処理
        /// </summary>
        private void btnEnd_Click( object sender, EventArgs e ) {

            // The version string is derived from the combo index, not from VersionItem.Name.
            // CardSpeedBattle is written only when Next is chosen.
            if ( cmbVersion.SelectedIndex == 0 ) {
                inn.Version = "DATAVERSION_10";
            } else if ( cmbVersion.SelectedIndex == 1 ) {
                inn.Version = "DATAVERSION_11";
            } else {
                inn.Version = "DATAVERSION_12";
                inn.CardSpeedBattle = (uint)numCardBattle.Value;
            }
            // The NumericUpDown values range from 0 to 8, or 0 to 6 for board brightness, so the
            // casts to uint cannot go negative.
            inn.CardSpeed = (uint)numCardAnime.Value;
            inn.ViewSpeed = (uint)numBack.Value;
            inn.MessageSpeed = (uint)numMessage.Value;
            // For DATAVERSION_12 the stored BgmON and SoundON values are left as they were.
            if ( inn.Version != "DATAVERSION_12" ) {
                inn.BgmON = chkBGM.Checked;
                inn.SoundON = chkEffect.Checked;
            }
            inn.ReduceCardCorrectionON = chkHosei1.Checked;
            inn.MagnifyCardCorrectionON = chkHosei2.Checked;
            inn.AutoLoadON = chkSnt1.Checked;
            inn.BackGroundCancelON = chkSnt2.Checked;
            inn.MoneyEffectON = chkSnt3.Checked;
            inn.SkipEventByRightClickON = chkSnt4.Checked;
            inn.KeepMaxLevelON = chkSnt5.Checked;
            inn.BackGroundEffect = chkSnt6.Checked;
            if ( inn.Version != "DATAVERSION_12" ) {
                inn.DispScenarioEffect = (InnData.DispScenarioEnum)cmbScenario.SelectedIndex;
            } else {
                inn.DispScenarioEffectV12 = (InnData.DispScenarioEnumV12)cmbScenario.SelectedIndex;
            }
            inn.MessageLight = (uint)numBoardColor.Value;
            inn.DecoFontON = chkDeco.Checked;
            inn.BackGroundAnimation = (InnData.BackGroundAnimationEnum)cmbBack.SelectedIndex;
            // btnEnd is set to DialogResult.OK in the designer, so the caller sees OK after this
            // Close.
            inn.IsDebugInn = !chkGame.Checked;
            Close();
        }
        /// <summary>
        /// キャンセルボタン処理
        /// </summary>
        private void btnCancel_Click( object sender, EventArgs e ) {
            Close();
        }
        /// <summary>
        /// 終了済リストボタン処理
        /// </summary>
        private void btnFinish_Click( object sender, EventArgs e ) {
            using ( MoveCouponDlg dlg = new MoveCouponDlg( this, inn, MoveCouponDlg.ListType.FinishList ) ) {
                dlg.ShowDialog();
            }
        }
        /// <summary>
        /// 進行中リストボタン処理
        /// </summary>
        private void btnProgress_Click( object sender, EventArgs e ) {
            using ( MoveCouponDlg dlg = new MoveCouponDlg( this, inn, MoveCouponDlg.ListType.ProgressList ) ) {
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// 新規宿作成ボタン処理
        /// </summary>
        private void btnNewYado_Click( object sender, EventArgs e ) {
            // Rejects names containing prohibited characters before touching the disk.
            string newYado = txtYadoName.Text;
            if ( FilePath.isProhibition( newYado ) ) {
                MessageDlg.ShowInfoDialog( "禁則文字が含まれています。" );
                return;
            }
            List<string> yadoList = new List<string>();
            // Collects the last backslash-separated segment of each folder under the system inn
            // folder. Contains is an exact, case-sensitive match.
            foreach ( string folder in Directory.GetDirectories( FilePath.GetSystemYadoFolder() ) ) {
                string[] nameSplit = folder.Split( new char[] { '\\' } );
                string decoFolder = nameSplit[nameSplit.Length - 1];
                yadoList.Add( decoFolder );
            }
            if ( yadoList.Contains( newYado ) ) {
                MessageDlg.ShowInfoDialog( "すでにその名前の宿フォルダが存在します。" );
                return;
            }
            // This local inn hides the field, so the inn being edited in this dialog is not
            // changed. The folder is checked again because the folder InnData derives from the
            // name and debug flag may differ from the plain name checked above.
            InnData inn = new InnData( newYado, true, RdoDbg.Checked );
            if ( Directory.Exists( inn.Folder ) ) {
                MessageDlg.ShowInfoDialog( "すでにその名前の宿フォルダが存在します。" );
                return;
            }
            // Removes any existing environment file before writing a fresh one, then picks the
            // next free default name.
            Directory.CreateDirectory( inn.Folder );
            FilePath.DeleteFile( inn.EnvironmentFile );
            inn.Write( inn.EnvironmentFile );
            SetNewYadoName();
            MessageDlg.ShowInfoDialog( "宿を作成しました。" );
        }

        /// <summary>
        /// 宿削除ボタン処理
        /// </summary>
        private void btnYadoDelete_Click( object sender, EventArgs e ) {
            YadoSelectData selectedYado = null;
            string yadoFolder = null;
            string yadoFolderWork = null;
            string yadoName = null;
            // result stays No when the selection dialog is cancelled, so nothing is deleted in
            // that case.
            DialogResult result = DialogResult.No;

            // The current inn's name is passed to YadoSelectDlg. Folder paths are captured before
            // the confirmation dialog is shown.
            using ( YadoSelectDlg yadoSelectDlg = new YadoSelectDlg( this, inn.Name ) ) {
                if ( DialogResult.OK == yadoSelectDlg.ShowDialog() ) {
                    selectedYado = yadoSelectDlg.SelectedYado;
                    yadoName = selectedYado.Name;
                    yadoFolder = selectedYado.Folder;
                    // The work folder sits next to the inn folders and is named with a "~" prefix,
                    // for example ~MyInn for MyInn.
                    yadoFolderWork = FilePath.GetSystemYadoFolder() + "\\~" + selectedYado.Name;
                    selectedYado = null;
                    result = MessageDlg.ShowYesNoDialog( "宿「" + yadoName + "」を破棄します。よろしいですか？" );
                }
            }
            if ( DialogResult.Yes == result ) {
                // The work folder is deleted first, then the inn folder itself.
                FilePath.DeleteFolder( yadoFolderWork );
                FilePath.DeleteFolder( yadoFolder );
                SetNewYadoName();
                MessageDlg.ShowInfoDialog( "削除しました。" );
            }
        }

        /// <summary>
        /// 新規宿名をセットする
        /// </summary>
        private void SetNewYadoName() {

            // Tries the base name first, then the base name followed by (2), (3) and so on until
            // no folder with that name exists. For example, if 新規宿 and 新規宿(2) both exist, the
            // suggestion is 新規宿(3). The counter starts at 1 but is incremented before its first
            // use, so (1) is never produced.
            string baseYadoName = "新規宿";
            string baseDecoFolderName = baseYadoName;
            uint decoSuffixNo = 1;

            while ( Directory.Exists( FilePath.GetSystemYadoFolder() + "\\" + baseDecoFolderName ) ) {
                ++decoSuffixNo;
                baseDecoFolderName = baseYadoName + "(" + decoSuffixNo.ToString() + ")";
            }

            txtYadoName.Text = baseDecoFolderName ;

        }


        /// <summary>
        /// ToString returns ComboText, which the ComboBox shows as each item's label, while Name
        /// holds the stored version string.
        /// </summary>
        public class VersionItem {
            public string Name { get; set; }
            public string ComboText { get; set; }
            public override string ToString() {
                return ComboText;
            }
        }
    }
}
