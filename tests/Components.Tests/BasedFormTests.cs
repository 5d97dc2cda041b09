/*
 * Checks BasedForm end to end. Constructing one writes or loads the JSON config file. Showing it
 * translates captions from a per-form JSON file and sets the tab order. Its validation, clearing
 * and Escape handling work, and its static title, message, version and wait-cursor helpers reach
 * an open form named frmMain. The tests share real files in the startup folder, so the config file
 * is rewritten on disk between tests and read back through AppUtils to prove it was saved. Form
 * checks run inside a callback given to Ui.Pump with the form, and values recorded in the static
 * HostForm fields stay set across tests.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Components.Tests
{
    public class BasedFormTests
    {
        /// <summary>
        /// Subclass only to reach the protected OnKeyPress, so a test can feed a key press through
        /// BasedForm's own handler without a real keyboard.
        /// </summary>
        class TestForm : BasedForm
        {
            public void Press(char key) { OnKeyPress(new KeyPressEventArgs(key)); }
        }

        /// <summary>The host's main form, as BasedForm finds it: by name, with static methods.</summary>
        class HostForm : BasedForm
        {
            /// <summary>
            /// Static so that the static SetTitle and SetMessage below can record what BasedForm
            /// sent; the values persist across tests in the same run.
            /// </summary>
            public static string Title, Message;
            public static bool Success;

            /// <summary>
            /// The name frmMain is what makes BasedForm route title, message, version and
            /// wait-cursor calls to this form.
            /// </summary>
            public HostForm() { Name = "frmMain"; }

            /// <summary>
            /// Hides the inherited static member with new and only records the argument for the
            /// assertions.
            /// </summary>
            public static new void SetTitle(String title) { Title = title; }

            public static new void SetMessage(String message, bool isSuccess) { Message = message; Success = isSuccess; }
        }

        /// <summary>
        /// Reads the config file back from disk instead of using the in-memory AppConfig, so a
        /// passing check proves the parameter was written; ToDictionary throws on duplicate keys,
        /// which also checks that keys are unique.
        /// </summary>
        private static Dictionary<string, string> StoredParameters()
        {
            var stored = AppUtils.Default.FromStringToObject<AppConfig>(File.ReadAllText(BasedForm.AppConfigFileName));
            return stored.Parameters.ToDictionary(x => x.Key, x => x.Value);
        }

        [Fact]
        public void NewFormWritesDefaultConfigOrReadsIt()
        {
            // Starting with no file forces the constructor down the path that writes the default
            // config, whose title is APPLICATION_TITLE.
            File.Delete(BasedForm.AppConfigFileName);
            new BasedForm().Dispose();
            Assert.Equal("APPLICATION_TITLE", AppUtils.Default.FromStringToObject<AppConfig>(File.ReadAllText(BasedForm.AppConfigFileName)).Title);

            // With a file present, the next constructor reads it and exposes it through the static
            // BasedForm.AppConfig; a file holding only Title is enough.
            File.WriteAllText(BasedForm.AppConfigFileName, "{\"Title\":\"Shop\"}");
            new BasedForm().Dispose();
            Assert.Equal("Shop", BasedForm.AppConfig.Title);
        }

        [Fact]
        public void ShownSetsTabOrderAndTranslatesCaptions()
        {
            // Controls are added to the form out of visual order, so the tab-order check cannot
            // pass by accident.
            var form = new BasedForm { Name = "frmTranslate", Size = new Size(400, 300) };
            var label = new MLabel { Name = "lblName", Location = new Point(10, 10) };
            var text = new MTextBox { Name = "txtName", Location = new Point(120, 10) };
            var radio = new MRadioButton { Name = "rbRetail", Location = new Point(120, 50) };
            var button = new MButton { Name = "btnSave", Location = new Point(10, 50) };
            var grid = new MDataGridView { Name = "grid", Location = new Point(10, 90) };
            grid.Columns.Add("colName", "Name");
            form.Controls.AddRange(new Control[] { grid, radio, button, text, label });
            // The translation file is named after the form's Name and sits in the startup folder;
            // each entry maps a control or grid column name to its display text, written as
            // single-quoted JSON.
            File.WriteAllText(Path.Combine(Application.StartupPath, "frmTranslate.json"),
                "[{'ControlName':'lblName','DisplayText':'Nom'},{'ControlName':'txtName','DisplayText':'Votre nom'}," +
                "{'ControlName':'btnSave','DisplayText':'Garder'},{'ControlName':'rbRetail','DisplayText':'Detail'}," +
                "{'ControlName':'colName','DisplayText':'Client'}]");

            Ui.Pump(form, () =>
            {
                // A text box receives its translation as watermark text rather than Text, and a
                // grid column is matched by its column name.
                Assert.Equal(new[] { "Nom", "Votre nom", "Garder", "Detail", "Client" },
                    new[] { label.Text, text.WaterMarkText, button.Text, radio.Text, grid.Columns[0].HeaderText });
                // Expected tab order is row by row, then left to right: label (10,10), text
                // (120,10), button (10,50), radio (120,50), grid (10,90).
                var order = new Control[] { label, text, button, radio, grid };
                Assert.Equal(order, order.OrderBy(x => x.TabIndex).ToArray());
            });
        }

        [Fact]
        public void FormValidatesClearsAndClosesOnEscape()
        {
            var form = new TestForm();
            var tabs = new TabControl { Location = new Point(0, 40) };
            var page = new TabPage();
            // The required box is left empty so that the whole-form validation below fails.
            var required = new MTextBox { ValidationType = ValidationType.InputRequired };
            var onPage = new MTextBox { ValidationType = ValidationType.NumberOnly, Text = "12" };
            var combo = new MComboBox();
            page.Controls.Add(onPage);
            tabs.TabPages.Add(page);
            form.Controls.AddRange(new Control[] { required, combo, tabs });
            bool closed = false;
            form.FormClosed += (s, e) => closed = true;

            Ui.Pump(form, () =>
            {
                // Whole-form validation fails on the empty required box, while validating only the
                // tab page passes, because that checks just the numeric box holding 12.
                Assert.False(form.DoValidation());
                Assert.True(form.DoValidation(page));
                required.Text = "ok";
                Assert.True(form.DoValidation());

                // The combo needs items before SelectedIndex can be set; after clearing it goes
                // back to the first item, index 0, not to no selection.
                combo.DataSource = new List<string> { "first", "second" };
                combo.SelectedIndex = 1;
                form.ClearControls();
                Assert.Equal("", required.Text);
                Assert.Equal(0, combo.SelectedIndex);

                // An ordinary key must leave the form open, while character 27, the Escape key,
                // closes it; closed is only checked after the pump returns.
                form.Press('a');
                Assert.False(closed);
                form.Press((char)27);
            });
            Assert.True(closed);
        }

        [Fact]
        public void TitleMessageCursorAndVersionGoThroughFrmMain()
        {
            // Before any frmMain is open, Version is empty; this relies on no such form being left
            // open by an earlier test.
            Assert.Equal("", BasedForm.Version);
            var button = new MButton();
            // Without a frmMain open, the button must still be enabled once the Idle event has
            // been raised.
            BasedForm.waitCursor(button);
            Application.RaiseIdle(EventArgs.Empty);
            Assert.True(button.Enabled);
            var host = new HostForm();
            host.Controls.Add(button);
            Ui.Pump(host, () =>
            {
                // These static calls land in HostForm's static methods because the open form is
                // named frmMain.
                BasedForm.SetTitle("Orders");
                BasedForm.SetMessage("Saved", true);
                Assert.Equal("Orders", HostForm.Title);
                Assert.Equal("Saved", HostForm.Message);
                Assert.True(HostForm.Success);
                // Version is read from the frmMain form, so it equals that form's ProductVersion.
                Assert.Equal(host.ProductVersion, BasedForm.Version);

                // The wait cursor stays on frmMain only until the next Application.Idle, which the
                // test raises by hand.
                BasedForm.waitCursor();
                Assert.True(host.UseWaitCursor);
                Application.RaiseIdle(EventArgs.Empty);
                Assert.False(host.UseWaitCursor);

                // With a control passed, that control is disabled until idle and enabled again
                // afterwards.
                BasedForm.waitCursor(button);
                Assert.False(button.Enabled);
                Application.RaiseIdle(EventArgs.Empty);
                Assert.True(button.Enabled);
            });
        }

        [Fact]
        public void ConfigParametersAreStoredInTheFile()
        {
            var config = new AppConfig();
            // Saving the same key twice replaces the value instead of adding a second entry, as
            // the count check further down confirms.
            config.SaveParameter("Shop", "Main street");
            config.SaveParameter("Shop", "Market");
            Assert.Equal("Market", config.GetParameterValue("Shop"));
            // Each getter returns the given default for a missing key and also stores it, so Count
            // and Big appear in the file later, with 9000000000 kept as a long.
            Assert.Equal(5, config.GetInt("Count", 5));
            Assert.Equal(9000000000L, config.GetLong("Big", 9000000000L));
            Assert.Equal(1.5, config.GetDouble("Rate", 1.5));
            // A null default comes back as an empty string.
            Assert.Equal("", config.Get("Empty", null));
            // With no Pages entry, the integer-list getter falls back to its built-in list.
            Assert.Equal(new List<int> { 10, 20, 30, 40, 50, 100, 200, 500, 1000, 2000 }, config.GetListOfInteger("Pages"));
            // Deleting removes the key from the file as well, as the check on stored shows.
            config.DeleteParameter("Empty");

            var stored = StoredParameters();
            Assert.Equal("Market", stored["Shop"]);
            Assert.Equal("5", stored["Count"]);
            Assert.Equal("9000000000", stored["Big"]);
            Assert.False(stored.ContainsKey("Empty"));
            Assert.Equal(1, config.Parameters.Count(x => x.Key == "Shop"));

            // A stored value that does not parse as an integer makes GetInt fall back to the
            // default, but a bad list entry such as x makes GetListOfInteger throw
            // FormatException.
            config.SaveParameter("Count", "abc");
            Assert.Equal(5, config.GetInt("Count", 5));
            config.SaveParameter("Pages", "1,x");
            Assert.Throws<FormatException>(() => config.GetListOfInteger("Pages"));
        }
    }
}
