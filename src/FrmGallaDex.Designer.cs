using Sunny.UI;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmGallaDex : FrmWithCallBack
    {
        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            components = new Container();
            MainContainer = new UISplitContainer();
            Tab1 = new UITabControl();
            TabProcess = new TabPage();
            BtnRefreshList = new UISymbolButton();
            BtnAddList = new UISymbolButton();
            LblSaveToList = new UILabel();
            SaveToList = new UIComboTreeView();
            BtnContinue = new UIButton();
            Category = new UIComboBox();
            LblCategory = new UILabel();
            Waiting = new UIProgressIndicator();
            BtnOtherOptions = new UIButton();
            BtnActions = new UIButton();
            IsDebug = new UICheckBox();
            LblData = new UILabel();
            LimitResults = new UITextBox();
            BtnExportToExcel = new UIButton();
            LblOptions = new UILabel();
            LblLimitResults = new UILabel();
            IsLoadImages = new UICheckBox();
            BtnProses = new UIButton();
            Progres = new UIProcessBar();
            TabResult = new TabPage();
            TabLogs = new TabPage();
            TimerWaiting = new System.Windows.Forms.Timer(components);
            MnActions = new UIContextMenuStrip();
            MnClearCache = new ToolStripMenuItem();
            MnTest = new ToolStripMenuItem();
            ((ISupportInitialize)MainContainer).BeginInit();
            MainContainer.Panel2.SuspendLayout();
            MainContainer.SuspendLayout();
            Tab1.SuspendLayout();
            TabProcess.SuspendLayout();
            MnActions.SuspendLayout();
            SuspendLayout();
            // 
            // MainContainer
            // 
            MainContainer.ArrowColor = Color.FromArgb(0, 190, 172);
            MainContainer.CollapsePanel = UISplitContainer.UICollapsePanel.Panel2;
            MainContainer.Cursor = Cursors.Default;
            MainContainer.Dock = DockStyle.Fill;
            MainContainer.FixedPanel = FixedPanel.Panel2;
            MainContainer.Location = new Point(0, 35);
            MainContainer.MinimumSize = new Size(20, 20);
            MainContainer.Name = global::Module1.SERT("", 1413862567);
            MainContainer.Orientation = Orientation.Horizontal;
            MainContainer.Panel2.Controls.Add(Tab1);
            MainContainer.Size = new Size(960, 615);
            MainContainer.SplitterDistance = 391;
            MainContainer.SplitterWidth = 11;
            MainContainer.Style = UIStyle.Colorful;
            MainContainer.TabIndex = 0;
            MainContainer.TagString = global::Module1.SERT("ﱼﱊﱃﱆﱜﱆﱇﰒﰇﱻﱆﱁﱈﱈﱆﰂﱫﱆﱜﱛﱎﱁﱌﱊﰆﰄﰞﰃﰏﰇﰙﰞﰚﰂﰝﰞﰜﰆﰄﰞﰒﰛﰟﰜ", 969997359);
            MainContainer.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // Tab1
            // 
            Tab1.Alignment = TabAlignment.Bottom;
            Tab1.Controls.Add(TabProcess);
            Tab1.Controls.Add(TabResult);
            Tab1.Controls.Add(TabLogs);
            Tab1.Dock = DockStyle.Fill;
            Tab1.DrawMode = TabDrawMode.OwnerDrawFixed;
            Tab1.FillColor = Color.FromArgb(238, 251, 250);
            Tab1.Font = new Font(global::Module1.SERT("", 1295185242), 10.5F);
            Tab1.Frame = null;
            Tab1.ItemSize = new Size(150, 40);
            Tab1.Location = new Point(0, 0);
            Tab1.MainPage = "";
            Tab1.Name = global::Module1.SERT("죝죨죫좸", 155699337);
            Tab1.SelectedIndex = 0;
            Tab1.Size = new Size(960, 213);
            Tab1.SizeMode = TabSizeMode.Fixed;
            Tab1.Style = UIStyle.Colorful;
            Tab1.TabIndex = 0;
            Tab1.TabSelectedForeColor = Color.FromArgb(0, 190, 172);
            Tab1.TabSelectedHighColor = Color.FromArgb(0, 190, 172);
            Tab1.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // TabProcess
            // 
            TabProcess.BackColor = Color.FromArgb(238, 251, 250);
            TabProcess.Controls.Add(BtnRefreshList);
            TabProcess.Controls.Add(BtnAddList);
            TabProcess.Controls.Add(LblSaveToList);
            TabProcess.Controls.Add(SaveToList);
            TabProcess.Controls.Add(BtnContinue);
            TabProcess.Controls.Add(Category);
            TabProcess.Controls.Add(LblCategory);
            TabProcess.Controls.Add(Waiting);
            TabProcess.Controls.Add(BtnOtherOptions);
            TabProcess.Controls.Add(BtnActions);
            TabProcess.Controls.Add(IsDebug);
            TabProcess.Controls.Add(LblData);
            TabProcess.Controls.Add(LimitResults);
            TabProcess.Controls.Add(BtnExportToExcel);
            TabProcess.Controls.Add(LblOptions);
            TabProcess.Controls.Add(LblLimitResults);
            TabProcess.Controls.Add(IsLoadImages);
            TabProcess.Controls.Add(BtnProses);
            TabProcess.Controls.Add(Progres);
            TabProcess.Location = new Point(0, 0);
            TabProcess.Name = global::Module1.SERT("", 482245037);
            TabProcess.Size = new Size(960, 173);
            TabProcess.TabIndex = 0;
            TabProcess.Text = global::Module1.SERT("", 1537295241);
            // 
            // BtnRefreshList
            // 
            BtnRefreshList.Cursor = Cursors.Hand;
            BtnRefreshList.Enabled = false;
            BtnRefreshList.FillColor = Color.FromArgb(0, 190, 172);
            BtnRefreshList.FillColor2 = Color.FromArgb(0, 190, 172);
            BtnRefreshList.FillHoverColor = Color.FromArgb(51, 203, 189);
            BtnRefreshList.FillPressColor = Color.FromArgb(0, 152, 138);
            BtnRefreshList.FillSelectedColor = Color.FromArgb(0, 152, 138);
            BtnRefreshList.Font = new Font(global::Module1.SERT("ѶђјщєшєѝяЛѢњѳўђ", 28771387), 12F);
            BtnRefreshList.ImageAlign = ContentAlignment.TopLeft;
            BtnRefreshList.IsCircle = true;
            BtnRefreshList.Location = new Point(418, 79);
            BtnRefreshList.MinimumSize = new Size(1, 1);
            BtnRefreshList.Name = global::Module1.SERT("", 451444407);
            BtnRefreshList.Padding = new Padding(5, 9, 0, 0);
            BtnRefreshList.RectColor = Color.FromArgb(0, 190, 172);
            BtnRefreshList.RectHoverColor = Color.FromArgb(51, 203, 189);
            BtnRefreshList.RectPressColor = Color.FromArgb(0, 152, 138);
            BtnRefreshList.RectSelectedColor = Color.FromArgb(0, 152, 138);
            BtnRefreshList.Size = new Size(30, 33);
            BtnRefreshList.Style = UIStyle.Colorful;
            BtnRefreshList.Symbol = 61473;
            BtnRefreshList.SymbolSize = 20;
            BtnRefreshList.TabIndex = 116;
            BtnRefreshList.TipsFont = new Font(global::Module1.SERT("", 678422114), 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            BtnRefreshList.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            BtnRefreshList.Click += BtnRefreshList_Click;
            // 
            // BtnAddList
            // 
            BtnAddList.Cursor = Cursors.Hand;
            BtnAddList.Enabled = false;
            BtnAddList.FillColor = Color.FromArgb(0, 190, 172);
            BtnAddList.FillColor2 = Color.FromArgb(0, 190, 172);
            BtnAddList.FillHoverColor = Color.FromArgb(51, 203, 189);
            BtnAddList.FillPressColor = Color.FromArgb(0, 152, 138);
            BtnAddList.FillSelectedColor = Color.FromArgb(0, 152, 138);
            BtnAddList.Font = new Font(global::Module1.SERT("", 2000063807), 12F);
            BtnAddList.ImageAlign = ContentAlignment.TopLeft;
            BtnAddList.IsCircle = true;
            BtnAddList.Location = new Point(384, 79);
            BtnAddList.MinimumSize = new Size(1, 1);
            BtnAddList.Name = global::Module1.SERT("ͪ͆ͩ͌͌ͤ́͛͜͜", 459080488);
            BtnAddList.Padding = new Padding(6, 9, 0, 0);
            BtnAddList.RectColor = Color.FromArgb(0, 190, 172);
            BtnAddList.RectHoverColor = Color.FromArgb(51, 203, 189);
            BtnAddList.RectPressColor = Color.FromArgb(0, 152, 138);
            BtnAddList.RectSelectedColor = Color.FromArgb(0, 152, 138);
            BtnAddList.Size = new Size(30, 33);
            BtnAddList.Style = UIStyle.Colorful;
            BtnAddList.Symbol = 61543;
            BtnAddList.SymbolSize = 20;
            BtnAddList.TabIndex = 111;
            BtnAddList.TipsFont = new Font(global::Module1.SERT("", 995447914), 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            BtnAddList.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            BtnAddList.Click += BtnAddList_Click;
            // 
            // LblSaveToList
            // 
            LblSaveToList.Font = new Font(global::Module1.SERT("", 628775165), 12F);
            LblSaveToList.Location = new Point(13, 82);
            LblSaveToList.Name = global::Module1.SERT("", 1861932751);
            LblSaveToList.Size = new Size(127, 23);
            LblSaveToList.Style = UIStyle.Colorful;
            LblSaveToList.TabIndex = 67;
            LblSaveToList.Text = global::Module1.SERT("", 41795925);
            LblSaveToList.TextAlign = ContentAlignment.MiddleLeft;
            LblSaveToList.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // SaveToList
            // 
            SaveToList.CheckBoxes = true;
            SaveToList.DropDownStyle = UIDropDownStyle.DropDownList;
            SaveToList.FillColor = Color.White;
            SaveToList.FillColor2 = Color.FromArgb(238, 251, 250);
            SaveToList.Font = new Font(global::Module1.SERT("", 5417710), 12F);
            SaveToList.Location = new Point(149, 81);
            SaveToList.Margin = new Padding(4, 5, 4, 5);
            SaveToList.MinimumSize = new Size(63, 0);
            SaveToList.Name = global::Module1.SERT("", 444770889);
            SaveToList.Padding = new Padding(0, 0, 30, 2);
            SaveToList.RectColor = Color.FromArgb(0, 190, 172);
            SaveToList.Size = new Size(225, 29);
            SaveToList.Style = UIStyle.Colorful;
            SaveToList.TabIndex = 7;
            SaveToList.TextAlignment = ContentAlignment.MiddleLeft;
            SaveToList.Watermark = "";
            SaveToList.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // BtnContinue
            // 
            BtnContinue.Cursor = Cursors.Hand;
            BtnContinue.FillColor = Color.FromArgb(220, 155, 40);
            BtnContinue.FillColor2 = Color.FromArgb(220, 155, 40);
            BtnContinue.FillHoverColor = Color.FromArgb(227, 175, 83);
            BtnContinue.FillPressColor = Color.FromArgb(176, 124, 32);
            BtnContinue.FillSelectedColor = Color.FromArgb(176, 124, 32);
            BtnContinue.Font = new Font(global::Module1.SERT("", 787479423), 10.5F);
            BtnContinue.Location = new Point(492, 12);
            BtnContinue.MinimumSize = new Size(1, 1);
            BtnContinue.Name = global::Module1.SERT("", 1862232414);
            BtnContinue.RectColor = Color.FromArgb(220, 155, 40);
            BtnContinue.RectHoverColor = Color.FromArgb(227, 175, 83);
            BtnContinue.RectPressColor = Color.FromArgb(176, 124, 32);
            BtnContinue.RectSelectedColor = Color.FromArgb(176, 124, 32);
            BtnContinue.Size = new Size(99, 33);
            BtnContinue.Style = UIStyle.Orange;
            BtnContinue.StyleCustomMode = true;
            BtnContinue.TabIndex = 3;
            BtnContinue.Text = global::Module1.SERT("ဢဎဏပဈဏနင", 848040033);
            BtnContinue.Visible = false;
            BtnContinue.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            BtnContinue.Click += BtnContinue_Click;
            // 
            // Category
            // 
            Category.DataSource = null;
            Category.DropDownStyle = UIDropDownStyle.DropDownList;
            Category.FillColor = Color.White;
            Category.FillColor2 = Color.FromArgb(238, 251, 250);
            Category.FilterMaxCount = 50;
            Category.Font = new Font(global::Module1.SERT("", 1421859679), 12F);
            Category.ItemHoverColor = Color.FromArgb(204, 242, 238);
            Category.Items.AddRange(new object[] { global::Module1.SERT("", 2028451791) });
            Category.ItemSelectBackColor = Color.FromArgb(0, 190, 172);
            Category.ItemSelectForeColor = Color.FromArgb(238, 251, 250);
            Category.Location = new Point(148, 13);
            Category.Margin = new Padding(4, 5, 4, 5);
            Category.MinimumSize = new Size(63, 0);
            Category.Name = global::Module1.SERT("⡂⡠⡵⡤⡦⡮⡳⡸", 354232321);
            Category.Padding = new Padding(0, 0, 30, 2);
            Category.RectColor = Color.FromArgb(0, 190, 172);
            Category.Size = new Size(226, 29);
            Category.Style = UIStyle.Colorful;
            Category.TabIndex = 1;
            Category.Text = global::Module1.SERT("⟍⟯⟢⟩⟬", 950609792);
            Category.TextAlignment = ContentAlignment.MiddleLeft;
            Category.Watermark = global::Module1.SERT("", 446291567);
            Category.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            Category.SelectedIndexChanged += viewWebView_Click;
            // 
            // LblCategory
            // 
            LblCategory.Font = new Font(global::Module1.SERT("", 1483297593), 12F);
            LblCategory.Location = new Point(13, 14);
            LblCategory.Name = global::Module1.SERT("", 786980887);
            LblCategory.Size = new Size(127, 23);
            LblCategory.Style = UIStyle.Colorful;
            LblCategory.TabIndex = 36;
            LblCategory.Text = global::Module1.SERT("\u187Fᡝᡈᡙᡛᡓᡎᡅ", 1823610940);
            LblCategory.TextAlign = ContentAlignment.MiddleLeft;
            LblCategory.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // Waiting
            // 
            Waiting.Font = new Font(global::Module1.SERT("ᡈᡬᡦᡷᡪᡶᡪᡣᡱᠥᡜᡤᡍᡠᡬ", 2115115013), 12F);
            Waiting.ForeColor = Color.FromArgb(0, 190, 172);
            Waiting.Location = new Point(382, 47);
            Waiting.MinimumSize = new Size(1, 1);
            Waiting.Name = global::Module1.SERT("ΚάΤιΤΣΪ", 297337805);
            Waiting.Size = new Size(32, 32);
            Waiting.Style = UIStyle.Colorful;
            Waiting.TabIndex = 32;
            Waiting.Text = global::Module1.SERT("唐唦售唳", 1427592519);
            Waiting.Visible = false;
            Waiting.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // BtnOtherOptions
            // 
            BtnOtherOptions.Cursor = Cursors.Hand;
            BtnOtherOptions.FillColor = Color.FromArgb(0, 190, 172);
            BtnOtherOptions.FillColor2 = Color.FromArgb(0, 190, 172);
            BtnOtherOptions.FillHoverColor = Color.FromArgb(51, 203, 189);
            BtnOtherOptions.FillPressColor = Color.FromArgb(0, 152, 138);
            BtnOtherOptions.FillSelectedColor = Color.FromArgb(0, 152, 138);
            BtnOtherOptions.Font = new Font(global::Module1.SERT("┰┆┄┌┆╃┶┪", 1709843811), 10.5F);
            BtnOtherOptions.Location = new Point(492, 112);
            BtnOtherOptions.MinimumSize = new Size(1, 1);
            BtnOtherOptions.Name = global::Module1.SERT("", 1054587496);
            BtnOtherOptions.RectColor = Color.FromArgb(0, 190, 172);
            BtnOtherOptions.RectHoverColor = Color.FromArgb(51, 203, 189);
            BtnOtherOptions.RectPressColor = Color.FromArgb(0, 152, 138);
            BtnOtherOptions.RectSelectedColor = Color.FromArgb(0, 152, 138);
            BtnOtherOptions.Size = new Size(151, 33);
            BtnOtherOptions.Style = UIStyle.Colorful;
            BtnOtherOptions.TabIndex = 11;
            BtnOtherOptions.Text = global::Module1.SERT("", 1802351366);
            BtnOtherOptions.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            BtnOtherOptions.Click += BtnOtherOptions_Click;
            // 
            // BtnActions
            // 
            BtnActions.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            BtnActions.Cursor = Cursors.Hand;
            BtnActions.Enabled = false;
            BtnActions.FillColor = Color.FromArgb(0, 190, 172);
            BtnActions.FillColor2 = Color.FromArgb(0, 190, 172);
            BtnActions.FillHoverColor = Color.FromArgb(51, 203, 189);
            BtnActions.FillPressColor = Color.FromArgb(0, 152, 138);
            BtnActions.FillSelectedColor = Color.FromArgb(0, 152, 138);
            BtnActions.Font = new Font(global::Module1.SERT("", 1042533640), 10.5F);
            BtnActions.Location = new Point(841, 12);
            BtnActions.MinimumSize = new Size(1, 1);
            BtnActions.Name = global::Module1.SERT("", 682261618);
            BtnActions.RectColor = Color.FromArgb(0, 190, 172);
            BtnActions.RectHoverColor = Color.FromArgb(51, 203, 189);
            BtnActions.RectPressColor = Color.FromArgb(0, 152, 138);
            BtnActions.RectSelectedColor = Color.FromArgb(0, 152, 138);
            BtnActions.Size = new Size(104, 33);
            BtnActions.Style = UIStyle.Colorful;
            BtnActions.TabIndex = 5;
            BtnActions.Text = global::Module1.SERT("", 145607916);
            BtnActions.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            BtnActions.Click += BtnActions_Click;
            // 
            // IsDebug
            // 
            IsDebug.CheckBoxColor = Color.FromArgb(0, 190, 172);
            IsDebug.Cursor = Cursors.Hand;
            IsDebug.Font = new Font(global::Module1.SERT("", 1483325640), 12F);
            IsDebug.Location = new Point(148, 118);
            IsDebug.MinimumSize = new Size(1, 1);
            IsDebug.Name = global::Module1.SERT("⯈⯲⯅⯤⯣⯴⯦", 293809025);
            IsDebug.Padding = new Padding(22, 0, 0, 0);
            IsDebug.Size = new Size(120, 23);
            IsDebug.Style = UIStyle.Colorful;
            IsDebug.TabIndex = 9;
            IsDebug.Text = global::Module1.SERT("", 1660253988);
            IsDebug.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            IsDebug.CheckedChanged += IsDebug_CheckedChanged;
            // 
            // LblData
            // 
            LblData.Font = new Font(global::Module1.SERT("", 239513247), 12F);
            LblData.Location = new Point(222, 48);
            LblData.Name = global::Module1.SERT("䷌䷢䷬䷄䷡䷴䷡", 249318784);
            LblData.Size = new Size(77, 23);
            LblData.Style = UIStyle.Colorful;
            LblData.TabIndex = 18;
            LblData.Text = global::Module1.SERT("돠돥돰돥", 1144828804);
            LblData.TextAlign = ContentAlignment.MiddleLeft;
            LblData.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // LimitResults
            // 
            LimitResults.ButtonFillColor = Color.FromArgb(0, 190, 172);
            LimitResults.ButtonFillHoverColor = Color.FromArgb(51, 203, 189);
            LimitResults.ButtonFillPressColor = Color.FromArgb(0, 152, 138);
            LimitResults.ButtonRectColor = Color.FromArgb(0, 190, 172);
            LimitResults.ButtonRectHoverColor = Color.FromArgb(51, 203, 189);
            LimitResults.ButtonRectPressColor = Color.FromArgb(0, 152, 138);
            LimitResults.Cursor = Cursors.IBeam;
            LimitResults.FillColor2 = Color.FromArgb(238, 251, 250);
            LimitResults.Font = new Font(global::Module1.SERT("⬎⬸⬺⬲⬸⭽⬈⬔", 1930373981), 12F);
            LimitResults.Location = new Point(149, 47);
            LimitResults.Margin = new Padding(4, 5, 4, 5);
            LimitResults.MinimumSize = new Size(1, 16);
            LimitResults.Name = global::Module1.SERT("", 969180797);
            LimitResults.RectColor = Color.FromArgb(0, 190, 172);
            LimitResults.ScrollBarColor = Color.FromArgb(0, 190, 172);
            LimitResults.ShowText = false;
            LimitResults.Size = new Size(67, 29);
            LimitResults.Style = UIStyle.Colorful;
            LimitResults.TabIndex = 6;
            LimitResults.Text = global::Module1.SERT("䢐", 852904096);
            LimitResults.TextAlignment = ContentAlignment.MiddleLeft;
            LimitResults.Type = UITextBox.UIEditType.Integer;
            LimitResults.Watermark = global::Module1.SERT("", 236681074);
            LimitResults.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            LimitResults.TextChanged += LimitResults_TextChanged;
            LimitResults.KeyDown += LimitResults_KeyDown;
            // 
            // BtnExportToExcel
            // 
            BtnExportToExcel.Cursor = Cursors.Hand;
            BtnExportToExcel.FillColor = Color.FromArgb(0, 190, 172);
            BtnExportToExcel.FillColor2 = Color.FromArgb(0, 190, 172);
            BtnExportToExcel.FillHoverColor = Color.FromArgb(51, 203, 189);
            BtnExportToExcel.FillPressColor = Color.FromArgb(0, 152, 138);
            BtnExportToExcel.FillSelectedColor = Color.FromArgb(0, 152, 138);
            BtnExportToExcel.Font = new Font(global::Module1.SERT("", 1432427029), 10.5F);
            BtnExportToExcel.Location = new Point(492, 12);
            BtnExportToExcel.MinimumSize = new Size(1, 1);
            BtnExportToExcel.Name = global::Module1.SERT("", 16504379);
            BtnExportToExcel.RectColor = Color.FromArgb(0, 190, 172);
            BtnExportToExcel.RectHoverColor = Color.FromArgb(51, 203, 189);
            BtnExportToExcel.RectPressColor = Color.FromArgb(0, 152, 138);
            BtnExportToExcel.RectSelectedColor = Color.FromArgb(0, 152, 138);
            BtnExportToExcel.Size = new Size(151, 33);
            BtnExportToExcel.Style = UIStyle.Colorful;
            BtnExportToExcel.TabIndex = 7;
            BtnExportToExcel.Text = global::Module1.SERT("", 917205243);
            BtnExportToExcel.Visible = false;
            BtnExportToExcel.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            BtnExportToExcel.Click += BtnExportToExcel_Click;
            // 
            // LblOptions
            // 
            LblOptions.Font = new Font(global::Module1.SERT("", 1334414743), 12F);
            LblOptions.Location = new Point(13, 118);
            LblOptions.Name = global::Module1.SERT("", 537437470);
            LblOptions.Size = new Size(127, 23);
            LblOptions.Style = UIStyle.Colorful;
            LblOptions.TabIndex = 10;
            LblOptions.Text = global::Module1.SERT("", 1094028557);
            LblOptions.TextAlign = ContentAlignment.MiddleLeft;
            LblOptions.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // LblLimitResults
            // 
            LblLimitResults.Font = new Font(global::Module1.SERT("", 1346350371), 12F);
            LblLimitResults.Location = new Point(13, 48);
            LblLimitResults.Name = global::Module1.SERT("", 520733741);
            LblLimitResults.Size = new Size(127, 23);
            LblLimitResults.Style = UIStyle.Colorful;
            LblLimitResults.TabIndex = 9;
            LblLimitResults.Text = global::Module1.SERT("", 788053457);
            LblLimitResults.TextAlign = ContentAlignment.MiddleLeft;
            LblLimitResults.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // IsLoadImages
            // 
            IsLoadImages.CheckBoxColor = Color.FromArgb(0, 190, 172);
            IsLoadImages.Cursor = Cursors.Hand;
            IsLoadImages.Font = new Font(global::Module1.SERT("", 828591276), 12F);
            IsLoadImages.Location = new Point(265, 118);
            IsLoadImages.MinimumSize = new Size(1, 1);
            IsLoadImages.Name = global::Module1.SERT("", 470638072);
            IsLoadImages.Padding = new Padding(22, 0, 0, 0);
            IsLoadImages.Size = new Size(223, 23);
            IsLoadImages.Style = UIStyle.Colorful;
            IsLoadImages.TabIndex = 10;
            IsLoadImages.Text = global::Module1.SERT("", 1416837175);
            IsLoadImages.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            IsLoadImages.CheckedChanged += IsLoadImages_CheckedChanged;
            // 
            // BtnProses
            // 
            BtnProses.Cursor = Cursors.Hand;
            BtnProses.Enabled = false;
            BtnProses.FillColor = Color.FromArgb(0, 190, 172);
            BtnProses.FillColor2 = Color.FromArgb(0, 190, 172);
            BtnProses.FillHoverColor = Color.FromArgb(51, 203, 189);
            BtnProses.FillPressColor = Color.FromArgb(0, 152, 138);
            BtnProses.FillSelectedColor = Color.FromArgb(0, 152, 138);
            BtnProses.Font = new Font(global::Module1.SERT("", 1161619091), 10.5F);
            BtnProses.Location = new Point(384, 12);
            BtnProses.MinimumSize = new Size(1, 1);
            BtnProses.Name = global::Module1.SERT("ぜなばぎぬぱねほね", 2097033246);
            BtnProses.RectColor = Color.FromArgb(0, 190, 172);
            BtnProses.RectHoverColor = Color.FromArgb(51, 203, 189);
            BtnProses.RectPressColor = Color.FromArgb(0, 152, 138);
            BtnProses.RectSelectedColor = Color.FromArgb(0, 152, 138);
            BtnProses.Size = new Size(86, 33);
            BtnProses.Style = UIStyle.Colorful;
            BtnProses.TabIndex = 2;
            BtnProses.Text = global::Module1.SERT("৾\u09D9ৌয়\u09D9", 992610733);
            BtnProses.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            BtnProses.Click += BtnProses_Click;
            // 
            // Progres
            // 
            Progres.FillColor = Color.FromArgb(238, 251, 250);
            Progres.Font = new Font(global::Module1.SERT("", 2044446445), 10.5F);
            Progres.ForeColor = Color.FromArgb(0, 190, 172);
            Progres.Location = new Point(492, 12);
            Progres.MinimumSize = new Size(70, 3);
            Progres.Name = global::Module1.SERT("ǻǙǄǌǙǎǘ", 1439498667);
            Progres.RectColor = Color.FromArgb(0, 190, 172);
            Progres.Size = new Size(239, 33);
            Progres.Style = UIStyle.Colorful;
            Progres.TabIndex = 4;
            Progres.Text = global::Module1.SERT("", 93881192);
            Progres.Visible = false;
            Progres.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // TabResult
            // 
            TabResult.BackColor = Color.FromArgb(238, 251, 250);
            TabResult.Location = new Point(0, 0);
            TabResult.Name = global::Module1.SERT("", 1432845653);
            TabResult.Size = new Size(200, 60);
            TabResult.TabIndex = 1;
            TabResult.Text = global::Module1.SERT("", 74348702);
            // 
            // TabLogs
            // 
            TabLogs.BackColor = Color.FromArgb(238, 251, 250);
            TabLogs.Location = new Point(0, 0);
            TabLogs.Name = global::Module1.SERT("", 1273291068);
            TabLogs.Size = new Size(200, 60);
            TabLogs.TabIndex = 2;
            TabLogs.Text = global::Module1.SERT("ȗȴȼȨ", 170852955);
            // 
            // TimerWaiting
            // 
            TimerWaiting.Interval = 1000;
            TimerWaiting.Tick += TimerWaiting_Tick;
            // 
            // MnActions
            // 
            MnActions.BackColor = Color.FromArgb(238, 251, 250);
            MnActions.Font = new Font(global::Module1.SERT("", 1226691423), 12F);
            MnActions.ForeColor = Color.FromArgb(48, 48, 48);
            MnActions.Items.AddRange(new ToolStripItem[] { MnClearCache, MnTest });
            MnActions.Name = global::Module1.SERT("", 193620947);
            MnActions.Size = new Size(163, 56);
            MnActions.Style = UIStyle.Colorful;
            MnActions.ZoomScaleRect = new Rectangle(0, 0, 0, 0);
            // 
            // MnClearCache
            // 
            MnClearCache.Name = global::Module1.SERT("", 156598805);
            MnClearCache.Size = new Size(162, 26);
            MnClearCache.Text = global::Module1.SERT("", 1623111150);
            MnClearCache.Click += MnClearCache_Click;
            // 
            // MnTest
            // 
            MnTest.Name = global::Module1.SERT("ᏦᏅ\u13FFᏎᏘᏟ", 1061753771);
            MnTest.Size = new Size(162, 26);
            MnTest.Text = global::Module1.SERT("핈핹핯함", 329438492);
            MnTest.Click += viewWebView_Click;
            // 
            // FrmGallaDex
            // 
            AllowShowTitle = true;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(960, 650);
            Controls.Add(MainContainer);
            Name = global::Module1.SERT("⧮⧚⧅⧥⧇⧊⧁⧄⧅⧉⧆⧡⧌", 371927464);
            Padding = new Padding(0, 35, 0, 0);
            PageIndex = 1012;
            RectColor = Color.FromArgb(0, 190, 172);
            ShowTitle = true;
            Style = UIStyle.Colorful;
            Symbol = 362073;
            Text = global::Module1.SERT("", 692252524);
            MainContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)MainContainer).EndInit();
            MainContainer.ResumeLayout(false);
            Tab1.ResumeLayout(false);
            TabProcess.ResumeLayout(false);
            MnActions.ResumeLayout(false);
            ResumeLayout(false);
        }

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
    }
}
