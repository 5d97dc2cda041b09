/*
 * Builds a demonstration window out of the library's controls and wires a few of them together.
 * The Save button reports through the static SetMessage once DoValidation passes. The Exit menu
 * item closes the form. The grid gets stacked headers over a sortable list. The static field shown
 * links the static setters to a window, and only the Shown event fills it, so a SetTitle or
 * SetMessage call made before the form first appears does nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Components.StackColumnHeader;

namespace Components.Example
{
    /// <summary>
    /// The host's main form: BasedForm finds it by the name "frmMain" and calls its static
    /// SetTitle and SetMessage on a new instance, so they reach the open window through a static.
    /// </summary>
    public class frmMain : BasedForm
    {
        /// <summary>
        /// Holds the most recently shown frmMain, so if several are opened the setters act on the
        /// last one.
        /// </summary>
        private static frmMain shown;
        private readonly Label lblMessage = new Label { Location = new Point(12, 330), AutoSize = true };
        private readonly MTextBox txtName = new MTextBox { Name = "txtName", Location = new Point(120, 40), Width = 200, ValidationType = ValidationType.InputRequired, WaterMarkText = "Customer name" };

        public enum Unit { Piece, Box, Pallet }

        public class Product
        {
            public string Name { get; set; }
            public double Buy { get; set; }
            public double Sell { get; set; }
        }

        public frmMain()
        {
            Name = "frmMain";
            Text = "Components example";
            ClientSize = new Size(560, 360);

            var menu = new MenuStrip { Renderer = new CustomDropDownRender() };
            var file = new MToolStriptMenuItem { Text = "&File", PermissionCode = "FILE" };
            file.DropDownItems.Add(new MToolStriptMenuItem { Text = "&Exit", PermissionCode = "EXIT" });
            // Index 0 is the Exit item added on the line above, so closing is tied to Exit and not
            // to File.
            file.DropDownItems[0].Click += (s, e) => Close();
            menu.Items.Add(file);

            var button = new MButton { Text = "Save", Location = new Point(340, 38), Width = 80 };
            button.Click += (s, e) =>
            {
                // The message is written only when DoValidation returns true; a failed validation
                // leaves the label unchanged here.
                if (DoValidation())
                    SetMessage("Saved " + txtName.Text, true);
            };

            var combo = new MComboBox { Location = new Point(120, 72), Width = 200 };
            // AutoGenerateColumns is off, so only the three columns added below appear, each
            // filled from the Product property named in its DataPropertyName.
            var grid = new MDataGridView { Location = new Point(12, 170), Size = new Size(536, 150), AutoGenerateColumns = false };
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = "Product" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Buy", HeaderText = "Price.Buy" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Sell", HeaderText = "Price.Sell" });
            // A SortableBindingList source lets the grid sort these rows by any bound column.
            grid.DataSource = new SortableBindingList<Product>
            {
                new Product { Name = "Rice", Buy = 20, Sell = 25 },
                new Product { Name = "Oil", Buy = 3.5, Sell = 4 }
            };
            // The instance need not be kept, because its constructor subscribes it to the grid's
            // events. "Product" has one level and "Price.Buy"/"Price.Sell" have two, so the header
            // becomes two levels high and one "Price" cell spans the last two columns.
            new StackedHeaderDecorator(grid);

            Controls.AddRange(new Control[]
            {
                new MLabel { Text = "Name", Location = new Point(12, 43), AutoSize = true },
                txtName, button, combo,
                new MDateTimePicker { Location = new Point(120, 104), Width = 200 },
                new MCheckBox { Text = "Active", Location = new Point(340, 72) },
                new MRadioButton { Text = "Retail", Location = new Point(340, 104), PermissionCode = "RETAIL" },
                new CircleButton { Text = "Go", Location = new Point(440, 38), Size = new Size(50, 50) },
                new CirclePictureBox { Location = new Point(440, 100), Size = new Size(50, 50), BorderColor = Color.SteelBlue, HoverBorderColor = Color.Orange },
                new CloseButton { Location = new Point(520, 30) },
                grid, lblMessage, menu
            });
            MainMenuStrip = menu;
            // Fills the combo from the Unit enum, so it offers Piece, Box and Pallet.
            combo.BindingEnumData<Unit>();
            MouseMoveFormEnable = true;
            Shown += (s, e) => shown = this;
        }

        /// <summary>
        /// The new modifier hides BasedForm's member of the same name, so BasedForm's call lands
        /// here and is forwarded to the shown window.
        /// </summary>
        public static new void SetTitle(String title)
        {
            if (shown != null)
                shown.Text = title;
        }

        public static new void SetMessage(String message, bool isSuccess)
        {
            if (shown != null)
            {
                shown.lblMessage.Text = message;
                // Green marks success and red marks failure.
                shown.lblMessage.ForeColor = isSuccess ? Color.Green : Color.Red;
            }
        }
    }
}
