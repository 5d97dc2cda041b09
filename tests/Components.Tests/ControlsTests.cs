/*
 * Each test builds a plain Form around one library control, works it, and checks the result.
 * Layout and painting checks either read the control's Region, copy its on-screen pixels, or paint
 * it into a bitmap. Grid sorting is checked through the bound SortableBindingList, and the stacked
 * header height through ColumnHeadersHeight. Several checks read or set control state from another
 * thread through Ui.OffThread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Components.Tests
{
    public class ControlsTests
    {
        /// <summary>
        /// The values start at 1, but BindingEnumDataWithRemoval is given positions: "2,0," picks
        /// Large then Small, the third and first members, in the order written.
        /// </summary>
        public enum Size3 { Small = 1, Medium = 2, Large = 3 }

        public class Item
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        [Fact]
        public void DateTimePickerPaintsAndCountsDays()
        {
            var form = new Form();
            var picker = new MDateTimePicker { Value = new DateTime(2024, 3, 10, 9, 30, 0) };
            var other = new MDateTimePicker { Value = new DateTime(2024, 3, 8, 18, 0, 0) };
            form.Controls.AddRange(new Control[] { picker, other });
            var errors = Ui.Pump(form, () => { picker.Invalidate(); picker.Update(); picker.Focus(); });

            Assert.Empty(errors);
            Assert.Equal("10-Mar-2024", picker.Value.ToString(picker.CustomFormat, System.Globalization.CultureInfo.InvariantCulture));
            // Between 8 Mar 18:00 and 10 Mar 9:30 lie 1 day and 15.5 hours. The test expects the
            // DateTime overload to give the whole elapsed days (1) and the control overload to
            // give the difference in dates (10 − 8 = 2).
            Assert.Equal(1, picker.DateDiffInDay(other.Value));
            Assert.Equal(2, picker.DateDiffInDay(other));
            // EndOfDateTime is expected to be the last second of the picked day, and Date the same
            // day with no time.
            Assert.Equal(new DateTime(2024, 3, 10, 23, 59, 59), picker.EndOfDateTime);
            Assert.Equal(new DateTime(2024, 3, 10), picker.Date);
        }

        [Fact]
        public void CircleButtonIsClippedToAnEllipse()
        {
            var form = new Form();
            // A 60×40 button gives an ellipse centred at (30, 20), which lies inside the region,
            // while the corner pixel (1, 1) falls outside it.
            var button = new CircleButton { Size = new Size(60, 40), PermissionCode = 7 };
            form.Controls.Add(button);
            var errors = Ui.Pump(form, () => { button.Invalidate(); button.Update(); });

            Assert.Empty(errors);
            Assert.NotNull(button.Region);
            Assert.True(button.Region.IsVisible(30, 20));
            Assert.False(button.Region.IsVisible(1, 1));
        }

        [Fact]
        public void ComboBoxBindsEnumsAndLists()
        {
            var form = new Form();
            var combo = new MComboBox();
            form.Controls.Add(combo);
            Ui.Pump(form, () =>
            {
                // Removing First drops Small and removing Last drops Large, as the next two
                // asserts check.
                combo.BindingEnumData<Size3>(removePosition: MComboBox.RemovePosition.First);
                Assert.Equal(new[] { Size3.Medium, Size3.Large }, combo.Items.Cast<Size3>().ToArray());
                combo.BindingEnumData<Size3>(removePosition: MComboBox.RemovePosition.Last);
                Assert.Equal(new[] { Size3.Small, Size3.Medium }, combo.Items.Cast<Size3>().ToArray());

                combo.BindingEnumDataWithRemoval<Size3>(showOnlyOrdinalStringWithComma: "2,0,");
                Assert.Equal(new[] { Size3.Large, Size3.Small }, combo.Items.Cast<Size3>().ToArray());
                // Index 1 of the Large, Small list is Small, read back from another thread.
                combo.SelectedIndex = 1;
                Assert.Equal(Size3.Small, Ui.OffThread(() => combo.getSelectEnumObject<Size3>()));
                // A position that is not a number, "x", is expected to throw FormatException.
                Assert.Throws<FormatException>(() => combo.BindingEnumDataWithRemoval<Size3>("", "", "x"));

                var items = new List<Item> { new Item { Id = 1, Name = "A" }, new Item { Id = 2, Name = "B" } };
                // The test expects the caller's own list to change: "A" is gone and "All" comes
                // first. The combo then shows "All", and index 1 gives B's Id, 2.
                combo.BindingDataSource(items, "Id", "Name", new Item { Id = 0, Name = "All" }, 1);
                Assert.Equal(new[] { "All", "B" }, items.Select(x => x.Name).ToArray());
                Assert.Equal("All", combo.Text);
                combo.SelectedIndex = 1;
                Assert.Equal(2, combo.SelectedValue);

                combo.AutoComplete(new List<string> { "Apple", "Avocado" });
                Assert.Equal(2, combo.AutoCompleteCustomSource.Count);
            });
        }
    
        /// <summary>
        /// CopyFromScreen reads the real screen, so the form must be shown and uncovered. Only
        /// pixels exactly Color.Gray, the watermark's colour, are counted.
        /// </summary>
        private static int GreyPixels(Control control)
        {
            var area = control.RectangleToScreen(control.ClientRectangle);
            using (var bmp = new Bitmap(area.Width, area.Height))
            {
                using (var g = Graphics.FromImage(bmp))
                    g.CopyFromScreen(area.Location, Point.Empty, area.Size);
                int count = 0;
                for (int x = 0; x < bmp.Width; x++)
                    for (int y = 0; y < bmp.Height; y++)
                        if (bmp.GetPixel(x, y).ToArgb() == Color.Gray.ToArgb()) count++;
                return count;
            }
        }

        [Fact]
        public void TextBoxShowsItsWatermarkOnlyWhileEmpty()
        {
            var form = new Form();
            var box = new MTextBox { Width = 200, WaterMarkText = "Customer name" };
            form.Controls.Add(box);
            // Starting at -1 makes both asserts fail if the pump never ran the counting code.
            int whileEmpty = -1, withText = -1;
            Ui.Pump(form, () =>
            {
                whileEmpty = GreyPixels(box);
                box.Text = "x";
                Ui.Settle();
                withText = GreyPixels(box);
            });
            Assert.True(whileEmpty > 0);
            Assert.Equal(0, withText);
        }

        [Fact]
        public void CheckBoxIsReadAndSetFromAnotherThread()
        {
            var form = new Form();
            var box = new MCheckBox();
            form.Controls.Add(box);
            Ui.Pump(form, () =>
            {
                Assert.True(Ui.OffThread(() => { box.Checked = true; return box.Checked; }));
                // The cast reads CheckBox.Checked itself, so a Checked that MCheckBox declares
                // with new is bypassed, and the assert checks the underlying control.
                Assert.True(((CheckBox)box).Checked);
            });
        }

        /// <summary>
        /// Exposes the protected OnPaint, so the picture box paints into a bitmap with no window
        /// and no screen.
        /// </summary>
        class PaintedPictureBox : CirclePictureBox
        {
            public Bitmap Render()
            {
                var bmp = new Bitmap(Width, Height);
                using (var g = Graphics.FromImage(bmp))
                    OnPaint(new PaintEventArgs(g, ClientRectangle));
                return bmp;
            }
        }

        [Fact]
        public void CirclePictureBoxPaintsARoundImageWithBorder()
        {
            var image = new Bitmap(10, 10);
            using (var g = Graphics.FromImage(image)) g.Clear(Color.Blue);
            // At 41×41 the centre pixel is (20, 20). (1, 1) lies outside the circle and stays
            // transparent, as the fresh bitmap started, while (20, 0) sits on the top edge, where
            // the red border is.
            var box = new PaintedPictureBox { Size = new Size(41, 41), Image = image, BorderColor = Color.Red };
            using (var bmp = box.Render())
            {
                Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(20, 20).ToArgb());
                Assert.Equal(0, bmp.GetPixel(1, 1).A);
                Assert.True(bmp.GetPixel(20, 0).R > 128 && bmp.GetPixel(20, 0).B < 128);
            }
            // With no image, the centre is expected to be filled white.
            box.Image = null;
            using (var bmp = box.Render())
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(20, 20).ToArgb());
        }

        [Fact]
        public void CloseButtonClosesItsForm()
        {
            var form = new Form();
            var close = new CloseButton();
            form.Controls.Add(close);
            bool closed = false;
            form.FormClosed += (s, e) => closed = true;
            Ui.Pump(form, () =>
            {
                // The test relies on CloseButton's first child holding the clickable picture.
                // OnClick is protected on Control, so it is invoked by reflection.
                var picture = close.Controls[0].Controls[0];
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(picture, new object[] { EventArgs.Empty });
            });
            Assert.True(closed);
        }

        [Fact]
        public void GridStacksHeadersAndSortsItsList()
        {
            var form = new Form { Size = new Size(400, 300) };
            var grid = new MDataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false };
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = "Item.Name" });
            // "Item.Name" has two levels and "Item.Detail.Id" three, so the header is three levels
            // high. Both columns are neighbours starting with "Item", so they share one "Item"
            // cell, and "Detail" sits over Id alone.
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Id", HeaderText = "Item.Detail.Id" });
            var list = new SortableBindingList<Item> { new Item { Id = 1, Name = "B" }, new Item { Id = 3, Name = "A" }, new Item { Id = 2, Name = "C" } };
            grid.DataSource = list;
            new StackColumnHeader.StackedHeaderDecorator(grid);
            form.Controls.Add(grid);
            var errors = Ui.Pump(form, () =>
            {
                // Sorting through the grid reorders the bound list itself, so the list order is
                // what gets checked: Ids 3, 2, 1 descending, then names A, B, C ascending.
                grid.Sort(grid.Columns[1], System.ComponentModel.ListSortDirection.Descending);
                Assert.Equal(new[] { 3, 2, 1 }, list.Select(x => x.Id).ToArray());
                grid.Sort(grid.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
                Assert.Equal(new[] { "A", "B", "C" }, list.Select(x => x.Name).ToArray());
            });
            Assert.Empty(errors);
            // The paint handler sets this height and returns, so it holds only after a paint has
            // run: 3 levels × (font height + 8).
            Assert.Equal(3 * (grid.Font.Height + 8), grid.ColumnHeadersHeight);
        }
    }
}
