using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmGallaDexSetting
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Tab1 = new UITabControl { Location = new Point(0, 0), Size = new Size(560, 420), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom };
            TabOptions = new TabPage();
            TabFilters = new TabPage();
            Tab1.Controls.Add(TabOptions);
            Tab1.Controls.Add(TabFilters);

            LblLogin = Label(TabOptions, 10, 10, 200);
            LblLogin.Font = new Font(LblLogin.Font, FontStyle.Bold);
            LblUsername = Label(TabOptions, 20, 40, 150);
            Username = Box(TabOptions, 180, 37, 250);
            LblPassword = Label(TabOptions, 20, 72, 150);
            Password = Box(TabOptions, 180, 69, 250);
            Password.PasswordChar = '*';

            LblOptions = Label(TabOptions, 10, 108, 200);
            LblOptions.Font = LblLogin.Font;
            LblPhoneFormat = Label(TabOptions, 20, 138, 150);
            LblPhoneFormat.Text = "Phone format";
            PhoneFormat = new UIComboBox { Location = new Point(180, 135), Width = 250 };
            PhoneFormat.Items.Add(new AppSettings().PhoneFormat);
            TabOptions.Controls.Add(PhoneFormat);
            LblFilterPhoneInitial = Label(TabOptions, 20, 170, 150);
            LblFilterPhoneInitial.Text = "Phone initials";
            FilterPhoneInitial = Box(TabOptions, 180, 167, 100);
            FilterPhoneInitialInfo = Label(TabOptions, 290, 170, 260);
            IsSaveOnlyHasPhone = new UICheckBox { Location = new Point(20, 200), Width = 400 };
            TabOptions.Controls.Add(IsSaveOnlyHasPhone);

            LblInterval = Label(TabOptions, 10, 238, 200);
            LblInterval.Font = LblLogin.Font;
            LblIntervalList = Label(TabOptions, 20, 268, 150);
            IntervalListMin = Box(TabOptions, 180, 265, 50);
            LblIntervalListTo = Label(TabOptions, 235, 268, 15);
            IntervalListMax = Box(TabOptions, 255, 265, 50);
            LblSecond1 = Label(TabOptions, 310, 268, 100);
            LblIntervalNextPage = Label(TabOptions, 20, 300, 150);
            IntervalNextPageMin = Box(TabOptions, 180, 297, 50);
            LblIntervalNextPageTo = Label(TabOptions, 235, 300, 15);
            IntervalNextPageMax = Box(TabOptions, 255, 297, 50);
            LblSecond2 = Label(TabOptions, 310, 300, 100);
            LblIntervalDetail = Label(TabOptions, 20, 332, 150);
            IntervalDetailMin = Box(TabOptions, 180, 329, 50);
            LblIntervalDetailTo = Label(TabOptions, 235, 332, 15);
            IntervalDetailMax = Box(TabOptions, 255, 329, 50);
            LblSecond3 = Label(TabOptions, 310, 332, 100);
            LblIntervalListTo.Text = LblIntervalNextPageTo.Text = LblIntervalDetailTo.Text = "-";
            foreach (var box in new[] { IntervalListMin, IntervalListMax, IntervalNextPageMin, IntervalNextPageMax, IntervalDetailMin, IntervalDetailMax })
                box.Type = UITextBox.UIEditType.Integer;

            LblFilterUrls = Label(TabFilters, 10, 10, 500);
            FilterUrls = Box(TabFilters, 10, 40, 530);
            FilterUrls.Multiline = true;
            FilterUrls.Height = 330;

            BtnReset = new UISymbolButton { Location = new Point(12, 430), Size = new Size(160, 30), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            btnOK.Size = btnCancel.Size = new Size(90, 30);
            ClientSize = new Size(560, 470);
            Controls.Add(Tab1);
            Controls.Add(BtnReset);
            StartPosition = FormStartPosition.CenterParent;

            Load += FrmGallaDexSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            BtnReset.Click += BtnReset_Click;
            btnOK.Click += btnOK_Click;
        }

        private static UILabel Label(Control parent, int x, int y, int width)
        {
            var label = new UILabel { Location = new Point(x, y), Size = new Size(width, 23) };
            parent.Controls.Add(label);
            return label;
        }

        private static UITextBox Box(Control parent, int x, int y, int width)
        {
            var box = new UITextBox { Location = new Point(x, y), Width = width };
            parent.Controls.Add(box);
            return box;
        }
    }
}
