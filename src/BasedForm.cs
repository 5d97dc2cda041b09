/*
 * Base window for the application's forms. Every form shares one AppConfig, loaded from App.config
 * in the startup folder or created there, and gets Escape-to-close, optional dragging by its body,
 * automatic tab order and per-form text translation. Each construction rereads the file into the
 * static AppConfig, so all callers see the copy made by the latest form. On Shown it reads
 * Name.json beside the executable, numbers visible controls row by row and relabels the ones that
 * match. The static helpers find the open form named frmMain and either call its SetTitle or
 * SetMessage by reflection or turn on its wait cursor until the message loop next goes idle.
 */
using Components.Extensions;
using Components.Forms;
using Components.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace Components
{
    /// <summary>
    /// Base Form for Forms
    /// </summary>
    public class BasedForm : Form
    {
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        [System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        [System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
        public static extern bool ReleaseCapture();

        /// <summary>
        /// Replaced by every BasedForm constructor; FormClosing and the static helpers read its
        /// Title.
        /// </summary>
        public static AppConfig AppConfig { get; private set; }
        public static String AppConfigFileName = Application.StartupPath + @"\App.config";

        public Boolean MouseMoveFormEnable { get; set; }

        public BasedForm()
        {
            this.Load += BasedForm_Load;
            this.FormClosing += BasedForm_FormClosing;
            this.Activated += BasedForm_Activated;
            this.KeyPreview = true;
            this.KeyPress += BasedForm_KeyPress;
            this.Shown += BasedForm_Shown;


            // An existing file is read and not rewritten; a missing one is created from a fresh
            // AppConfig whose Parameters is still null.
            if (File.Exists(AppConfigFileName))
            {
                var content = File.ReadAllText(AppConfigFileName);
                AppConfig = AppUtils.Default.FromStringToObject<AppConfig>(content);
            }
            else
            {
                AppConfig = new AppConfig();
                var content = AppUtils.Default.FromObjectToJsonString(AppConfig);
                File.WriteAllText(AppConfigFileName, content);
            }
        }

        private string filename;
        private List<ControlOnForm> mControlOnForm;
        
        private void BasedForm_Shown(object sender, EventArgs e)
        {
            //START: Auto translate
            filename = Application.StartupPath + @"\" + this.Name + ".json";
            // If the JSON file is absent or fails to parse, the exception is swallowed and
            // mControlOnForm stays null. Only the tab order is then set.
            if (File.Exists(filename))
            {
                var content = File.ReadAllText(filename);
                try
                {
                    mControlOnForm = AppUtils.Default.FromStringToObject<List<ControlOnForm>>(content);
                }
                catch (Exception)
                {

                }
            }

            //Auto set tabOrder
            int tabIndex = 0;
            // Controls are sorted top to bottom, and for each one the inner query takes every
            // control sharing its Y and sorts them left to right. A row of n controls is therefore
            // visited n times, and each pass gives it higher indices in the same order. Two
            // controls at Y 10 with X 5 and 50 get 0 and 1, then 2 and 3, and keep 2 and 3.
            var controls = ValidationUtilities.Default.getAllControl(this).Where(x => x.Visible).OrderBy(x => x.Location.Y).ToList();
            controls.ForEach((Control x) => {

                controls.Where(y => y.Location.Y == x.Location.Y).OrderBy(z => z.Location.X).ToList().ForEach((o) =>
                {
                    o.TabIndex = tabIndex;
                    tabIndex++;

                    if(mControlOnForm!=null && mControlOnForm.Count>0)
                    {
                        // The first entry whose ControlName equals the control's Name is used. The
                        // checks compare exact types, so a class derived from MLabel or the others
                        // is not relabelled. MTextBox gets its watermark set rather than its text.
                        var translation = mControlOnForm.Where(con => con.ControlName == o.Name).FirstOrDefault();
                        if (translation != null)
                        {
                            if (o.GetType() == typeof(MLabel))
                                o.Text = translation.DisplayText;

                            if (o.GetType() == typeof(MTextBox))
                                ((MTextBox)o).WaterMarkText = translation.DisplayText;

                            if (o.GetType() == typeof(MButton))
                                o.Text = translation.DisplayText;

                            if (o.GetType() == typeof(MRadioButton))
                                o.Text = translation.DisplayText;
                        }
                        else if (o.GetType() == typeof(MDataGridView))
                        {
                            // Grid columns are looked up by column Name only when no entry matches
                            // the grid itself.
                            foreach(DataGridViewColumn column in ((MDataGridView)o).Columns)
                            {
                                var columnTranslation = mControlOnForm.Where(col => col.ControlName == column.Name).FirstOrDefault();
                                if (columnTranslation != null)
                                {
                                    column.HeaderText = columnTranslation.DisplayText;
                                }
                            }
                            
                        }
                    }
                });
            });
            //END: Auto translate
        }

        /// <summary>
        /// Escape reaches the form only because KeyPreview is on.
        /// </summary>
        private void BasedForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                this.Close();
            }
        }



        private void BasedForm_Activated(object sender, EventArgs e)
        {
        }

        private void BasedForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing any BasedForm sets the main form's title back to the configured title.
            SetTitle(AppConfig.Title);
        }

        private void BasedForm_Load(object sender, EventArgs e)
        {
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Releasing mouse capture and then sending a non-client left-button-down on the
            // caption makes Windows start a normal window drag from a press anywhere on the form's
            // own surface. Presses on child controls do not reach this override.
            if (MouseMoveFormEnable && e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        //Validate all panel .
        public Boolean DoValidation()
        {
            return ValidationUtilities.Default.DoValidation(this);
        }

        public void ClearControls()
        {
            ValidationUtilities.Default.ClearControls(this);
        }


        //Validate Tabpage
        public Boolean DoValidation(TabPage control)
        {
            return ValidationUtilities.Default.DoValidation(control);
        }

        public static void SetTitle(String title)
        {
            // The lookup is by form Name; if no open form has that name, the call does nothing.
            var mainForm = Application.OpenForms["frmMain"];
            if (mainForm != null)
            {
                // GetMethod finds only a public method. The target passed to Invoke is a new
                // instance of the main form's type, and a TargetException is shown as an alert
                // rather than rethrown.
                var mi = mainForm.GetType().GetMethod("SetTitle");
                if (mi == null)
                {
                    AppUtils.Default.AlertMessage(AppConfig.Title, "Please add method public static SetTitle(String title) in frmMain", false);
                    return;
                }
                try
                {
                    var parameters = new object[] { title };
                    mi.Invoke(Activator.CreateInstance(mainForm.GetType()), parameters);
                }
                catch (TargetException)
                {
                    AppUtils.Default.AlertMessage(AppConfig.Title, "Make sure method is public static", false);
                }
            }
        }

        public static void SetMessage(String mesasge, Boolean isSuccess)
        {
            var mainForm = Application.OpenForms["frmMain"];
            if (mainForm != null)
            {
                // Same reflective pattern as SetTitle, passing the message and then the success
                // flag.
                var mi = mainForm.GetType().GetMethod("SetMessage");
                if (mi == null)
                {
                    AppUtils.Default.AlertMessage(AppConfig.Title, "Please add method public static SetMessage(String message, bool isSuccess) in frmMain", false);
                    return;
                }
                try
                {
                    var parameters = new object[] { mesasge, isSuccess };
                    mi.Invoke(Activator.CreateInstance(mainForm.GetType()), parameters);
                }
                catch (TargetException)
                {
                    AppUtils.Default.AlertMessage(AppConfig.Title, "Make sure method is public static", false);
                }

                
            }
        }
        public static void waitCursor(Boolean waitCursor = true) 
        {
            // DoEvents lets pending messages run before the cursor changes. The Idle handler is
            // removed before it is added, so it is attached at most once.
            Application.DoEvents();
            var frm = Application.OpenForms["frmMain"];
            if (frm != null)
            {
                Application.Idle -= Application_Idle;
                Application.Idle += Application_Idle;
                // Passing false still attaches the Idle handler, which resets the cursor again
                // when the loop goes idle.
                if(waitCursor)
                {
                    
                    frm.UseWaitCursor = true;
                    frm.PerformSafely(() =>
                    {
                        frm.Cursor = Cursors.WaitCursor;
                    });
                }
                else
                {
                    frm.UseWaitCursor = false;
                    frm.PerformSafely(() =>
                    {
                        frm.Cursor = Cursors.Default;
                    });
                }

            }
        }

        /// <summary>
        /// Holds at most one button, the last one passed to waitCursor, until Application_Idle
        /// re-enables it.
        /// </summary>
        private static MButton mActionButton = null;
        public static void waitCursor(Object senderButton,Boolean waitCursor = true)
        {
            // Only an MButton is disabled; any other sender, or null, is ignored. Unlike the other
            // overload, this one attaches the Idle handler even when frmMain is not open, so the
            // button is still re-enabled.
            var button = senderButton as MButton;
            if (button != null)
            {
                button.Enabled = false;
                mActionButton = button;
            }

            Application.DoEvents();
            var frm = Application.OpenForms["frmMain"];
            Application.Idle -= Application_Idle;
            Application.Idle += Application_Idle;
            if (frm != null)
            {
                if (waitCursor)
                {

                    frm.UseWaitCursor = true;
                    frm.PerformSafely(() =>
                    {
                        frm.Cursor = Cursors.WaitCursor;
                    });
                }
                else
                {
                    frm.UseWaitCursor = false;
                    frm.PerformSafely(() =>
                    {
                        frm.Cursor = Cursors.Default;
                    });
                }

            }
        }
        /// <summary>
        /// Runs once per attachment because it detaches itself first. It then clears the main
        /// form's wait cursor and re-enables the remembered button, whichever overload attached it.
        /// </summary>
        static void Application_Idle(object sender, EventArgs e)
        {
            var frm = Application.OpenForms["frmMain"];
            Application.Idle -= Application_Idle;
            if (frm != null)
            {
                
                frm.UseWaitCursor = false;
                frm.PerformSafely(() =>
                {
                    frm.Cursor = Cursors.Default;
                });

            }

            if(mActionButton!=null)
            {
                mActionButton.Enabled = true;
                mActionButton = null;
            }
        }

        public static String Version
        {
            get
            {
                // Returns the main form's ProductVersion, or an empty string when frmMain is not
                // open.
                var mainForm = Application.OpenForms["frmMain"];
                if (mainForm != null)
                {
                    return mainForm.ProductVersion;
                }
                else
                    return "";
            }
        }

        
    }
}
