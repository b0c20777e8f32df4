/*
 * Stand-in for Sunny.UI (not served by NuGet): each control derives from its Windows Forms
 * counterpart and has only the members this project calls. Colours, styles and zoom settings are
 * stored, not drawn; the dialogs are plain modal forms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Sunny.UI
{
    public enum UIStyle { Blue, Colorful, Orange }

    public enum UIDropDownStyle { DropDown, DropDownList }

    public class BaseConfig<T> where T : BaseConfig<T>, new()
    {
        private static T current;

        public static T Current => current ?? (current = new T());
    }

    public class UIButton : Button
    {
        public Color FillColor { get; set; }
        public Color FillColor2 { get; set; }
        public Color FillHoverColor { get; set; }
        public Color FillPressColor { get; set; }
        public Color FillSelectedColor { get; set; }
        public Color RectColor { get; set; }
        public Color RectHoverColor { get; set; }
        public Color RectPressColor { get; set; }
        public Color RectSelectedColor { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        public Font TipsFont { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UISymbolButton : UIButton
    {
        public bool IsCircle { get; set; }
        public int Symbol { get; set; }
        public int SymbolSize { get; set; }
    }

    public class UILabel : Label
    {
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    /// <summary>Shows its text (a countdown here) where Sunny.UI spins an indicator.</summary>
    public class UIProgressIndicator : Label
    {
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UICheckBox : CheckBox
    {
        public Color CheckBoxColor { get; set; }
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UITextBox : TextBox
    {
        public enum UIEditType { String, Integer }

        public Color ButtonFillColor { get; set; }
        public Color ButtonFillHoverColor { get; set; }
        public Color ButtonFillPressColor { get; set; }
        public Color ButtonRectColor { get; set; }
        public Color ButtonRectHoverColor { get; set; }
        public Color ButtonRectPressColor { get; set; }
        public Color FillColor2 { get; set; }
        public Color RectColor { get; set; }
        public Color ScrollBarColor { get; set; }
        public bool ShowText { get; set; }
        public UIStyle Style { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public UIEditType Type { get; set; }
        public string Watermark { get; set; }
        public Rectangle ZoomScaleRect { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            e.Handled = Type == UIEditType.Integer && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
            base.OnKeyPress(e);
        }
    }

    public class UIComboBox : ComboBox
    {
        /// <summary>
        /// Only stored here: it hides ComboBox.DropDownStyle without setting it, so the box stays
        /// editable even when DropDownList is given, unlike Sunny.UI, where DropDownList allows
        /// picking only.
        /// </summary>
        public new UIDropDownStyle DropDownStyle { get; set; }
        public Color FillColor { get; set; }
        public Color FillColor2 { get; set; }
        public int FilterMaxCount { get; set; }
        public Color ItemHoverColor { get; set; }
        public Color ItemSelectBackColor { get; set; }
        public Color ItemSelectForeColor { get; set; }
        public Color RectColor { get; set; }
        public UIStyle Style { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public string Watermark { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    /// <summary>A combo box whose drop-down is a tree; with CheckBoxes its text lists the ticked nodes.</summary>
    public class UIComboTreeView : UIComboBox
    {
        private readonly TreeView tree = new TreeView { BorderStyle = BorderStyle.None };

        public UIComboTreeView()
        {
            DropDownHeight = 1;
            tree.AfterCheck += (s, e) => Text = string.Join("; ", Checked().Select(n => n.Text));
        }

        public bool CheckBoxes { get => tree.CheckBoxes; set => tree.CheckBoxes = value; }

        public TreeNodeCollection Nodes => tree.Nodes;

        private IEnumerable<TreeNode> Checked() => tree.Nodes.Cast<TreeNode>().Where(n => n.Checked);

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            tree.Size = new Size(Width, 150);
            var drop = new ToolStripDropDown { Padding = Padding.Empty };
            drop.Items.Add(new ToolStripControlHost(tree) { Padding = Padding.Empty });
            drop.Show(this, 0, Height);
        }
    }

    public class UIProcessBar : ProgressBar
    {
        public Color FillColor { get; set; }
        public Color RectColor { get; set; }
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIContextMenuStrip : ContextMenuStrip
    {
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UISplitContainer : SplitContainer, ISupportInitialize
    {
        public enum UICollapsePanel { None, Panel1, Panel2 }

        public Color ArrowColor { get; set; }
        public UICollapsePanel CollapsePanel { get; set; }
        public UIStyle Style { get; set; }
        public string TagString { get; set; }
        public Rectangle ZoomScaleRect { get; set; }

        void ISupportInitialize.BeginInit() => SuspendLayout();

        void ISupportInitialize.EndInit() => ResumeLayout();
    }

    public class UITabControl : TabControl
    {
        public Color FillColor { get; set; }
        public object Frame { get; set; }
        public string MainPage { get; set; }
        public UIStyle Style { get; set; }
        public Color TabSelectedForeColor { get; set; }
        public Color TabSelectedHighColor { get; set; }
        public Rectangle ZoomScaleRect { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            var color = e.Index == SelectedIndex ? TabSelectedForeColor : ForeColor;
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, e.Bounds, color);
            base.OnDrawItem(e);
        }
    }

    /// <summary>A page of the host's window; also the owner of the message dialogs.</summary>
    public class UIPage : Form
    {
        public bool AllowShowTitle { get; set; }
        public bool ShowTitle { get; set; }
        public int PageIndex { get; set; }
        public Color RectColor { get; set; }
        public UIStyle Style { get; set; }
        public int Symbol { get; set; }

        /// <summary>
        /// Here style and showMask are ignored and the dialog is plain; in Sunny.UI the style
        /// colours the dialog and showMask darkens the owner behind it.
        /// </summary>
        public bool ShowAskDialog(string title, string msg, UIStyle style = UIStyle.Blue, bool showMask = false)
        {
            string input = null;
            return UIMessageForm.Show(this, title, msg, true, ref input);
        }

        public void ShowSuccessDialog(string msg, bool showMask = false)
        {
            string input = null;
            UIMessageForm.Show(this, "", msg, false, ref input);
        }

        public void ShowWarningDialog(string msg, bool showMask = false)
        {
            string input = null;
            UIMessageForm.Show(this, "", msg, false, ref input);
        }

        public bool ShowInputStringDialog(ref string value, bool checkEmpty = true, string desc = "", bool showMask = false)
        {
            var ok = UIMessageForm.Show(this, "", desc, true, ref value);
            return ok && !(checkEmpty && string.IsNullOrEmpty(value));
        }
    }

    /// <summary>The modal message, question and input dialog.</summary>
    public class UIMessageForm : Form
    {
        internal static bool Show(IWin32Window owner, string title, string msg, bool ask, ref string input)
        {
            using (var form = new UIMessageForm { Text = title, ClientSize = new Size(420, 170), StartPosition = FormStartPosition.CenterParent })
            {
                form.Controls.Add(new Label { Text = msg, Location = new Point(12, 12), Size = new Size(396, 70) });
                var box = new TextBox { Text = input, Location = new Point(12, 86), Width = 396, Visible = input != null };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(ask ? 232 : 320, 126) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(320, 126), Visible = ask };
                form.Controls.AddRange(new Control[] { box, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                var result = form.ShowDialog(owner) == DialogResult.OK;
                if (result && input != null)
                {
                    input = box.Text;
                }
                return result;
            }
        }
    }

    public class UIEditForm : Form
    {
        protected readonly UIButton btnOK = new UIButton { Text = "OK", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
        protected readonly UIButton btnCancel = new UIButton { Text = "Cancel", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };

        public UIEditForm()
        {
            btnCancel.Click += (s, e) => { IsOK = false; DialogResult = DialogResult.Cancel; };
            Controls.AddRange(new Control[] { btnOK, btnCancel });
        }

        public bool IsOK { get; private set; }

        /// <summary>OK closes the form after the form's own OK handlers ran, as Windows Forms settles the result after them.</summary>
        protected override void OnLoad(EventArgs e)
        {
            btnOK.Click += (s, a) => { IsOK = true; DialogResult = DialogResult.OK; };
            base.OnLoad(e);
        }

        /// <summary>Lays OK and Cancel out in the lower right corner and makes them the form's keys.</summary>
        public void Render()
        {
            btnCancel.Location = new Point(ClientSize.Width - btnCancel.Width - 12, ClientSize.Height - btnCancel.Height - 10);
            btnOK.Location = new Point(btnCancel.Left - btnOK.Width - 8, btnCancel.Top);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public void ShowWarningDialog(string msg, bool showMask = false)
        {
            string input = null;
            UIMessageForm.Show(this, "", msg, false, ref input);
        }
    }

    public static class UIMessageTip
    {
        /// <summary>Shows the text for a moment in a small borderless window.</summary>
        public static void ShowOk(string text)
        {
            var tip = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.CenterScreen, Size = new Size(260, 40) };
            tip.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            var timer = new Timer { Interval = 1500 };
            timer.Tick += (s, e) => { timer.Dispose(); tip.Close(); };
            tip.Show();
            timer.Start();
        }
    }
}
