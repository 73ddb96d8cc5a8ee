using System;
using System.Drawing;
using System.Windows.Forms;

namespace renlevik
{
    /// <summary>
    /// A read-only combo box whose drop-down is any control implementing IEXTCombo (here the
    /// folder TreeViewCombo of AddDocument). The box shows the child's DisplayText; the child
    /// closes the drop-down through its CloseComboDelegate when a value is picked.
    /// </summary>
    public class EXTCombo : UserControl
    {
        private const int BUTTON_WIDTH = 17;

        private const int DROPDOWN_HEIGHT = 200;

        private Control childControl;

        /// <summary>
        /// Borderless window that holds the drop-down control under the box. It hides itself when
        /// it loses the focus, like a combo list.
        /// </summary>
        private Form frmPopup;

        private string sDisplayText = "";

        /// <summary>
        /// When the drop-down was last closed. A click on the box closes an open drop-down
        /// (AutoClose) before the box sees it; such a click must not open it again.
        /// </summary>
        private DateTime dtClosed = DateTime.MinValue;

        public EXTCombo()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            Font = new Font("Tahoma", 9F, FontStyle.Regular);
            Size = new Size(150, 21);
            TabStop = true;
        }

        /// <summary>
        /// Makes c the drop-down of this combo. c has to implement IEXTCombo.
        /// </summary>
        public void AddControl(Control c)
        {
            IEXTCombo iChild = c as IEXTCombo;
            if (iChild == null)
            {
                throw new ArgumentException("The drop-down control must implement IEXTCombo.", "c");
            }

            childControl = c;
            iChild.SetUserInterface();
            iChild.CloseComboDelegate = new CloseComboHandler(CloseDropDown);

            frmPopup = new Form();
            frmPopup.FormBorderStyle = FormBorderStyle.None;
            frmPopup.ShowInTaskbar = false;
            frmPopup.StartPosition = FormStartPosition.Manual;
            frmPopup.BackColor = SystemColors.ControlDark;
            frmPopup.Padding = new Padding(1);
            childControl.Dock = DockStyle.Fill;
            frmPopup.Controls.Add(childControl);
            frmPopup.Deactivate += frmPopup_Deactivate;

            LoadChildControl();
        }

        /// <summary>
        /// Takes the text to show from the drop-down control, after its value was set in code or
        /// picked by the user.
        /// </summary>
        public void LoadChildControl()
        {
            IEXTCombo iChild = childControl as IEXTCombo;
            sDisplayText = iChild == null ? "" : (iChild.DisplayText ?? "");
            Invalidate();
        }

        public bool DroppedDown
        {
            get
            {
                return frmPopup != null && frmPopup.Visible;
            }
        }

        public override string Text
        {
            get
            {
                return sDisplayText;
            }
            set
            {
                sDisplayText = value ?? "";
                Invalidate();
            }
        }

        private void ShowDropDown()
        {
            if (frmPopup == null || !Enabled || frmPopup.Visible)
            {
                return;
            }
            frmPopup.Owner = FindForm();
            frmPopup.Location = PointToScreen(new Point(0, Height));
            frmPopup.Size = new Size(Math.Max(Width, 150), DROPDOWN_HEIGHT);
            frmPopup.Show();
            frmPopup.Activate();
            childControl.Focus();
            Invalidate();
        }

        private void CloseDropDown()
        {
            if (frmPopup != null && frmPopup.Visible)
            {
                frmPopup.Hide();
                dtClosed = DateTime.Now;
                Form frmOwner = FindForm();
                if (frmOwner != null)
                {
                    frmOwner.Activate();
                }
                Focus();
            }
            LoadChildControl();
        }

        private void frmPopup_Deactivate(object sender, EventArgs e)
        {
            if (frmPopup.Visible)
            {
                frmPopup.Hide();
                dtClosed = DateTime.Now;
                LoadChildControl();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (DroppedDown)
            {
                CloseDropDown();
            }
            else if ((DateTime.Now - dtClosed).TotalMilliseconds > 200)
            {
                // The box holds the mouse capture during the click; the drop-down is opened
                // after the click is done, so the tree gets the mouse.
                Capture = false;
                BeginInvoke(new MethodInvoker(ShowDropDown));
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == Keys.Down || (keyData & Keys.KeyCode) == Keys.Up)
            {
                return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down) || e.KeyCode == Keys.Space)
            {
                e.Handled = true;
                ShowDropDown();
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        /// <summary>
        /// Drawn like a drop-down list combo: a bordered box with the text and the arrow button
        /// at the far end (the left end for right-to-left languages).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rectAll = new Rectangle(0, 0, Width - 1, Height - 1);
            Rectangle rectButton;
            Rectangle rectText;
            if (RightToLeft == RightToLeft.Yes)
            {
                rectButton = new Rectangle(1, 1, BUTTON_WIDTH, Height - 2);
                rectText = new Rectangle(BUTTON_WIDTH + 3, 1, Width - BUTTON_WIDTH - 6, Height - 2);
            }
            else
            {
                rectButton = new Rectangle(Width - BUTTON_WIDTH - 1, 1, BUTTON_WIDTH, Height - 2);
                rectText = new Rectangle(3, 1, Width - BUTTON_WIDTH - 6, Height - 2);
            }

            e.Graphics.FillRectangle(new SolidBrush(Enabled ? BackColor : SystemColors.Control), rectAll);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, rectAll);

            if (Focused)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, rectText);
            }

            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
            if (RightToLeft == RightToLeft.Yes)
            {
                flags |= TextFormatFlags.Right | TextFormatFlags.RightToLeft;
            }
            Color colorText = !Enabled ? SystemColors.GrayText : (Focused ? SystemColors.HighlightText : ForeColor);
            TextRenderer.DrawText(e.Graphics, sDisplayText, Font, rectText, colorText, flags);

            ControlPaint.DrawComboButton(e.Graphics, rectButton, Enabled ? (DroppedDown ? ButtonState.Pushed : ButtonState.Normal) : ButtonState.Inactive);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && frmPopup != null)
            {
                frmPopup.Dispose();
                frmPopup = null;
            }
            base.Dispose(disposing);
        }
    }
}
