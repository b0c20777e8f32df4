using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmGallaDex
    {
        private System.ComponentModel.IContainer components = null;
        private UISplitContainer MainContainer;
        private UITabControl Tab1;
        private TabPage TabProcess;
        private UISymbolButton BtnRefreshList;
        private UISymbolButton BtnAddList;
        private UILabel LblSaveToList;
        private UIComboTreeView SaveToList;
        private UIButton BtnContinue;
        private UIComboBox Category;
        private UILabel LblCategory;
        private UIProgressIndicator Waiting;
        private UIButton BtnOtherOptions;
        private UIButton BtnActions;
        private UICheckBox IsDebug;
        private UILabel LblData;
        private UITextBox LimitResults;
        private UIButton BtnExportToExcel;
        private UILabel LblOptions;
        private UILabel LblLimitResults;
        private UICheckBox IsLoadImages;
        private UIButton BtnProses;
        private UIProcessBar Progres;
        private TabPage TabResult;
        private TabPage TabLogs;
        private Timer TimerWaiting;
        private UIContextMenuStrip MnActions;
        private ToolStripMenuItem MnClearCache;
        private ToolStripMenuItem MnTest;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
    }
}
