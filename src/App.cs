/*
 * Provides three Windows Forms controls. MDateTimePicker draws its own border by handling paint
 * messages and picks a pen from its focus and enabled state. While its calendar is open, it forces
 * up to three redraws on cursor messages, and it offers day-difference helpers. MButton is a flat,
 * highlight-coloured button that stores three values it does not use itself. MComboBox shows a
 * tooltip for the drop-down item under the mouse, working from message 0x134, the list's scroll
 * position and the item height, and it binds enum values or lists as its data source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Components
{
    #region MDateTimePicker
    public class MDateTimePicker : DateTimePicker
    {
        #region Fields
        private const int WM_NC_PAINT = 0x0085;
        private const int WM_PAINT = 0x000F;
        private const int WM_SETCURSOR = 0x20;
        /// <summary>
        /// Set in OnDropDown and cleared in OnCloseUp; InvalidateCount limits the redraws forced by
        /// WM_SETCURSOR during one opening of the drop-down.
        /// </summary>
        bool DroppedDown;
        int InvalidateCount = 0;

        #endregion

        #region Override Construnctor

        [System.Runtime.InteropServices.DllImportAttribute("user32", EntryPoint = "GetWindowDC")]
        private static extern System.IntPtr GetWindowDC(System.IntPtr hWnd);
        [System.Runtime.InteropServices.DllImportAttribute("user32", EntryPoint = "ReleaseDC")]
        private static extern int ReleaseDC(System.IntPtr hWnd, System.IntPtr hDC);

        /// <summary>
        /// BorderPen is used when the control is focused and enabled, BorderPenControl otherwise;
        /// both are disposed in Dispose.
        /// </summary>
        System.Drawing.Pen BorderPen = new System.Drawing.Pen(System.Drawing.Color.White, 2.0f);
        System.Drawing.Pen BorderPenControl = new System.Drawing.Pen(System.Drawing.Color.White, 2.0f);

        /// <summary>
        /// Draws over the whole window rectangle from (0,0), so the caller must pass a Graphics
        /// from the window DC rather than the client area.
        /// </summary>
        private void OverrideControlBorder(System.Drawing.Graphics g)
        {
            if (!Focused || !Enabled)
            {
                g.DrawRectangle(BorderPenControl, new System.Drawing.Rectangle(0, 0, Width, Height));
                return;
            }
            g.DrawRectangle(BorderPen, new System.Drawing.Rectangle(0, 0, Width, Height));
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            System.IntPtr hDC = System.IntPtr.Zero;
            System.Drawing.Graphics g = null;
            switch(m.Msg)
            {

                // The base paints first so the border is drawn on top of the default output; the
                // window DC is released and the Graphics disposed on every paint.
                case WM_PAINT:
                    base.WndProc(ref m);
                    hDC = GetWindowDC(m.HWnd);
                    g = System.Drawing.Graphics.FromHdc(hDC);
                    OverrideControlBorder(g);
                    ReleaseDC(m.HWnd,hDC);
                    g.Dispose();
                    break;


                // Only the first three cursor messages after OnDropDown trigger a redraw, because
                // the count is reset nowhere else; the fourth and later pass through to the base
                // only.
                case WM_SETCURSOR:
                    base.WndProc(ref m);
                    if (DroppedDown == true && (InvalidateCount < 3 ))
                    {                        
                        this.Invalidate();
                        InvalidateCount += 1;
                        break;
                    }

                    break;

                // The base handler is not called, so the default frame is never drawn; the custom
                // border replaces it and Result is set to 1.
                case WM_NC_PAINT:
                    hDC = GetWindowDC(m.HWnd);
                    g = System.Drawing.Graphics.FromHdc(hDC);
                    SendPrintClientMsg();
                    OverrideControlBorder(g);
                    m.Result = new System.IntPtr(1);
                    ReleaseDC(m.HWnd, hDC);
                    g.Dispose();
                    break;

                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        private void SendPrintClientMsg()
        {
            System.Drawing.Graphics g = this.CreateGraphics();
            System.IntPtr hDC = g.GetHdc();
            g.ReleaseHdc(hDC);
            g.Dispose();
        }

        /// <summary>
        /// The counter is reset before the flag is set, so each opening gets a fresh allowance of
        /// three redraws.
        /// </summary>
        protected override void OnDropDown(EventArgs eventargs)
        {
            InvalidateCount = 0;
            DroppedDown = true;
            base.OnDropDown(eventargs);
        }

        protected override void OnCloseUp(EventArgs eventargs)
        {
            DroppedDown = false;
            base.OnCloseUp(eventargs);
        }

        /// <summary>
        /// Focus changes switch which pen OverrideControlBorder uses, so the border must be
        /// repainted.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.Invalidate();
        }

        /// <summary>
        /// The border rectangle is sized from Width and Height, so a resize needs a full redraw.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Invalidate();
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            Invalidate();
        }

        #endregion

        /// <summary>
        /// The custom format shows a two-digit day, an abbreviated month name and a four-digit
        /// year, joined by hyphens.
        /// </summary>
        public MDateTimePicker()
        {
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "dd-MMM-yyyy";
        }

        /// <summary>
        /// Only this control's value is cut to midnight, and the argument keeps its time, so
        /// partial days are truncated toward zero. For example, if the argument is 18:00 on the
        /// previous day, the gap is 6 hours and the result is 0. The result is positive when this
        /// control's date is later.
        /// </summary>
        public int DateDiffInDay(DateTime anotherDateTime)
        {
            return this.Value.Date.Subtract(anotherDateTime).Days;
        }

        /// <summary>
        /// Both sides are cut to midnight, so the result counts whole calendar days.
        /// </summary>
        public int DateDiffInDay(MDateTimePicker anotherDateTime)
        {
            return this.Value.Date.Subtract(anotherDateTime.Value.Date).Days;
        }

        /// <summary>
        /// The milliseconds are zero, so a value later within that final second is greater than
        /// this.
        /// </summary>
        public DateTime EndOfDateTime
        {
            get
            {
                return new DateTime(Value.Date.Year, Value.Date.Month, Value.Date.Day, 23, 59, 59);
            }
        }

        public DateTime Date
        {
            get
            {
                return Value.Date;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The border pens are created by this control, so they are disposed here as well.
            if (disposing)
            {
                BorderPen.Dispose();
                BorderPenControl.Dispose();
            }
            base.Dispose(disposing);
        }
    }
    #endregion

    #region MButton
    /// <summary>
    /// Flat button using system highlight colours; AllowEditDisplayText, ButtonAction and
    /// PermissionCode are only stored here and read by other code.
    /// </summary>
    public class MButton : Button
    {
        private bool _allowEditDisplayText = false;
        private ButtonAction action;
        private string permissionCode;
        public MButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 1;
            FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            ForeColor = System.Drawing.SystemColors.Window;
            BackColor = System.Drawing.SystemColors.Highlight;
        }

        public bool AllowEditDisplayText
        {
            get
            {
                return _allowEditDisplayText;
            }
            set
            {
                _allowEditDisplayText = value;
            }
        }

        public ButtonAction ButtonAction
        {
            get
            {
                return action;
            }
            set
            {
                action = value;
            }
        }

        public string PermissionCode
        {
            get
            {
                return permissionCode;
            }
            set
            {
                permissionCode = value;
            }
        }
    }
    #endregion

    public class MComboBox : ComboBox
    {
        public MComboBox()
        {
            // The delays are in milliseconds; with ShowAlways set, the tip also appears when the
            // form is not active.
            this.toolTip = new System.Windows.Forms.ToolTip();
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 600;
            this.toolTip.ReshowDelay = 500;
            this.toolTip.ShowAlways = true;
        }

        private bool _showAutoToolTipOnItem = true;
        private bool _showToolTipOnSelectedItem = true;

        private System.Windows.Forms.ToolTip toolTip;

        #region win32 objects
        [System.Runtime.InteropServices.DllImport("user32", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        private static extern int GetWindowRect(IntPtr hWnd, ref RECT lpRect);

        [System.Runtime.InteropServices.DllImport("user32", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
        private static extern int GetScrollPos(IntPtr hWnd, int nBar);

        /// <summary>
        /// Explicit offsets give the Win32 layout of four consecutive 32-bit edges.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit)]
        private struct RECT
        {
            [System.Runtime.InteropServices.FieldOffset(0)]
            internal int Left;
            [System.Runtime.InteropServices.FieldOffset(4)]
            internal int Top;
            [System.Runtime.InteropServices.FieldOffset(8)]
            internal int Right;
            [System.Runtime.InteropServices.FieldOffset(12)]
            internal int Bottom;
        }
        #endregion

        /// <summary>
        /// Both setters invalidate the control after storing the flag.
        /// </summary>
        public bool ShowToolTipOnSelectedItem
        {
            get { return _showToolTipOnSelectedItem; }
            set
            {
                _showToolTipOnSelectedItem = value;
                Invalidate();
            }
        }

        public bool ShowAutoToolTipOnItem
        {
            get { return _showAutoToolTipOnItem; }
            set
            {
                _showAutoToolTipOnItem = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Compares the mouse's screen position with the list window's rectangle, inclusive on all
        /// edges. A point outside hides the tooltip, while a failed GetWindowRect returns false
        /// without hiding it.
        /// </summary>
        private bool PointOfInterest(System.Drawing.Point pt, IntPtr lbhWnd)
        {
            RECT r1 = new RECT();
            if (!Convert.ToBoolean(GetWindowRect(lbhWnd, ref r1))) return false;
            if (r1.Left <= pt.X && r1.Right >= pt.X && r1.Top <= pt.Y && r1.Bottom >= pt.Y) return true;
            this.toolTip.Hide(this);
            return false;
        }

        /// <summary>
        /// Y is in combo client coordinates. A negative Y means the list lies above the box, so
        /// rows are counted up from the list's top edge; otherwise they are counted from the box's
        /// bottom edge. For example, with scroll 0, client height 21, item height 15 and Y 40:
        /// ceil(19/15) = 2, giving index 1. Y 21 gives index -1. Decimal keeps the division exact
        /// before Ceiling.
        /// </summary>
        private int IndexFromPoint(int Y, IntPtr lbhWnd, ref int offset)
        {
            offset = GetScrollPos(lbhWnd, 1); //SB_VERT= 1
            int index = offset - 1;
            if (Math.Sign(Y) == -1)
                index += Convert.ToInt32(Math.Ceiling((Convert.ToDecimal(DropDownHeight) + Convert.ToDecimal(Y)) / Convert.ToDecimal(ItemHeight)));
            else
                index += Convert.ToInt32(Math.Ceiling((Convert.ToDecimal(Y) - Convert.ToDecimal(this.ClientSize.Height)) / Convert.ToDecimal(ItemHeight)));

            // Any index outside the item range becomes -1, which callers treat as "no item".
            return index < 0 || index >= Items.Count ? -1 : index;
        }

        /// <summary>
        /// Recreates the tooltip if Dispose has cleared it. The pointer check runs in screen
        /// coordinates before the point is converted to client coordinates for the index and the
        /// tooltip position.
        /// </summary>
        private void RefreshToolTip(IntPtr lbhWnd)
        {
            if (this.toolTip == null)
                this.toolTip = new System.Windows.Forms.ToolTip();
            System.Drawing.Point pt = System.Windows.Forms.Control.MousePosition;
            if (!PointOfInterest(pt, lbhWnd)) return;
            int offset = -1;
            pt = this.PointToClient(pt);
            int index = IndexFromPoint(pt.Y, lbhWnd, ref offset);
            if (index == -1) return;
            string itemString = this.GetItemText(Items[index]);

            // ShowAutoToolTipOnItem gates only the final display; PointOfInterest can still hide
            // the tooltip when it is off.
            if (ShowAutoToolTipOnItem)
                this.toolTip.Show(itemString, this, pt);
        }

        /// <summary>
        /// The base handles the message first; for message 0x134, LParam is used as the list window
        /// handle.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x134)
                RefreshToolTip(m.LParam);

        }

        /// <summary>
        /// The field is set to null so that later callers can detect the disposed tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (toolTip != null))
            {
                toolTip.Dispose();
                toolTip = null;
            }
            base.Dispose(disposing);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            if (toolTip != null)
                toolTip.Hide(this);
            base.OnDropDownClosed(e);
        }

        /// <summary>
        /// The tip appears only when an item is selected and the list is not empty.
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
            if (ShowToolTipOnSelectedItem == true)
                if (Items.Count > 0 && this.SelectedIndex != -1)
                    toolTip.Show(this.GetItemText(Items[this.SelectedIndex]), this);
            base.OnMouseHover(e);
        }

        /// <summary>
        /// The base is not called, so the KeyUp event is never raised for this control.
        /// </summary>
        protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
        {
        }


        public enum RemovePosition
        {
            None = 0,
            First = 1,
            Last = 2
        }
        /// <summary>
        /// Values come in Enum.GetValues order, which is sorted by underlying value. T must be an
        /// enum type, and First or Last throws on an enum with no members. For values A, B, C with
        /// Last, the list becomes A, B.
        /// </summary>
        public void BindingEnumData<T>(string valueMember = "",
            string displayMember = "",
            RemovePosition removePosition = RemovePosition.None )
        {
            this.ValueMember = valueMember;
            this.DisplayMember = displayMember;
            List<T> data = new List<T>(Enum.GetValues(typeof(T)).Cast<T>());
            switch (removePosition)
            {
                case RemovePosition.First:
                    data.RemoveAt(0);
                    break;
                case RemovePosition.Last:
                    data.RemoveAt(data.Count - 1);
                    break;
                default: break;
            }

            DataSource = data;
        }

        /// <summary>
        /// The string lists positions to keep, in the order given; repeats add duplicates and empty
        /// entries are skipped, so "2,,0" yields the third and then the first value. A non-numeric
        /// entry or an out-of-range position throws. A null or empty string binds all values.
        /// </summary>
        public void BindingEnumDataWithRemoval<T>(string valueMember = "",
            string displayMember = "",
            string showOnlyOrdinalStringWithComma = "")
        {
            this.ValueMember = valueMember;
            this.DisplayMember = displayMember;
            List<T> data = new List<T>(Enum.GetValues(typeof(T)).Cast<T>());
            List<T> afterRemoveData = new List<T>();
            if (showOnlyOrdinalStringWithComma != "" && showOnlyOrdinalStringWithComma != null)
            {
                string[] ordinalArray = showOnlyOrdinalStringWithComma.Split(',');
                for (int i=0;i<ordinalArray.Length;i++)
                {
                    if (ordinalArray[i] != "")
                    {
                        int ordinal = int.Parse(ordinalArray[i]);
                        afterRemoveData.Add(data[ordinal]);
                    }
                }
                DataSource = afterRemoveData;
                return;
            }
            DataSource = data;
        }

        /// <summary>
        /// When called from another thread, the read is marshalled to the UI thread through Invoke;
        /// the cast throws if the selected item is not a T.
        /// </summary>
        public T getSelectEnumObject<T>()
        {
            if (this.InvokeRequired)
            {
                return (T)this.Invoke(new Func<T>(() => (T)this.SelectedItem));
            }
            return (T)this.SelectedItem;
        }

        /// <summary>
        /// The data source is assigned before the members here, the reverse of the enum binders.
        /// </summary>
        public void BindingDataSource(object datasource, string valueMember, string displayMemeber)
        {
            DataSource = datasource;
            this.DisplayMember = displayMemeber;
            this.ValueMember = valueMember;
        }
        /// <summary>
        /// Replaces any previous suggestion list; the combo's suggestions come from these strings
        /// only.
        /// </summary>
        public void AutoComplete(List<string> values)
        {
            this.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.AutoCompleteSource = AutoCompleteSource.CustomSource;
            AutoCompleteStringCollection autoCombolist = new AutoCompleteStringCollection();
            autoCombolist.AddRange(values.ToArray());
            this.AutoCompleteCustomSource = autoCombolist;
        }

        public void BindingDataSource<T>(List<T> datasource, string valueMember, string displayMemeber)
        {
            DataSource = datasource;
            this.DisplayMember = displayMemeber;
            this.ValueMember = valueMember;
        }
        /// <summary>
        /// Inserts into the caller's own list. For a value-type T, the null check always passes, so
        /// firstObject is always inserted.
        /// </summary>
        public void BindingDataSource<T>(List<T> datasource, string valueMember, string displayMemeber, T firstObject)
        {
            if (firstObject != null)
                datasource.Insert(0, firstObject);
            DataSource = datasource;
            this.DisplayMember = displayMemeber;
            this.ValueMember = valueMember;
        }

        /// <summary>
        /// Removal happens after insertion, so removeIndex counts the inserted item, and index 0 is
        /// never removed. For example, [a,b,c] with first x and removeIndex 2 becomes [x,a,b,c],
        /// then [x,a,c].
        /// </summary>
        public void BindingDataSource<T>(List<T> datasource, string valueMember, string displayMemeber, T firstObject, int removeIndex)
        {
            if (firstObject != null)
                datasource.Insert(0, firstObject);
            if (removeIndex > 0)
                datasource.RemoveAt(removeIndex);
            DataSource = datasource;
            this.DisplayMember = displayMemeber;
            this.ValueMember = valueMember;
        }
    }
}
