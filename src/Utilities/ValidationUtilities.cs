/*
 * Walks a WinForms control tree for three jobs: resetting input controls, checking visible
 * MTextBox controls against their ValidationType, and marking required fields with an asterisk in
 * their watermark. The other methods rely on getAllControl to flatten the tree recursively.
 * DoValidation stops at the first failing box, shows its message through one ErrorProvider shared
 * by every form, and moves focus to that box. A later call that passes clears that provider.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text.RegularExpressions;

namespace Components.Utilities
{
    public class ValidationUtilities
    {
        private static ValidationUtilities _default;
        /// <summary>
        /// Created the first time validation fails and reused after that. Because it is static,
        /// every form validated through this class shares it.
        /// </summary>
        private static ErrorProvider mErrorProvider;
        public static ValidationUtilities Default {
            get {
                if (_default == null) {
                    _default = new ValidationUtilities();
                }
                return _default;
            }
        }

        public void ClearControls(Control formControl) {
            foreach (var control in getAllControl(formControl).ToList()) {
                // The checks compare exact types with GetType, so subclasses of these control
                // types are not reset.
                if(control.GetType() == typeof(MTextBox)) {
                    control.Text = "";
                }
                else if (control.GetType() == typeof(DateTimePicker)) {
                    (control as DateTimePicker).Value = DateTime.Today;
                }
                else if (control.GetType() == typeof(MComboBox)) {
                    var comboBox = control as MComboBox;
                    // A combo box with no items is left as it is, because setting SelectedIndex to
                    // 0 on an empty list would throw.
                    if (comboBox.Items.Count > 0) {
                        comboBox.SelectedIndex = 0;
                    }
                }
                else if (control.GetType() == typeof(CheckBox)) {
                    (control as CheckBox).Checked = false;
                }
                else if(control.GetType() == typeof(PictureBox)) {
                    (control as PictureBox).Image = null;
                }
            }
        }
        public bool DoValidation(Control formControl) {
            // Visible reports false when any parent is hidden, so boxes inside hidden panels are
            // skipped.
            var allControl = getAllControl(formControl, typeof(MTextBox)).
                Where(x => x.Visible == true).ToList();
            MTextBox ctrlTmp = null;
            string messageValidation = "";
            bool boolResult = true;

            // Walks the list from the end. Because getAllControl puts direct children last, boxes
            // placed directly on formControl are checked before boxes nested in containers.
            for (int i = allControl.Count - 1; i >= 0; i--) {
                // Reset on every pass, so only the box examined last decides the result. A box of
                // type None counts as passing.
                boolResult = true;
                ctrlTmp = (MTextBox)allControl[i];
                switch (ctrlTmp.ValidationType) {
                    case ValidationType.InputRequired:
                        if (ctrlTmp.Text.Trim() == "") {
                            boolResult = false;
                            messageValidation = "Input is required";
                        } else {
                            boolResult = true;
                            if (mErrorProvider != null) {
                                // Clear removes the error from every control the provider marks,
                                // not just this box.
                                mErrorProvider.Clear();
                            }
                        }
                        break;

                    case ValidationType.NumberOnly:
                        if (ctrlTmp.Text.Trim() == "") {
                            boolResult = false;
                            messageValidation = "Input is required";
                        } else {
                            string numberString = ctrlTmp.Text;
                            // One leading sign is stripped from the raw text. "-12" and "+12"
                            // pass, but "+-1" leaves "-1", which fails, and " 5" fails because the
                            // text is not trimmed.
                            if (ctrlTmp.Text.StartsWith("-")) {
                                numberString = ctrlTmp.Text.Substring(1);
                            }
                            if (ctrlTmp.Text.StartsWith("+")) {
                                numberString = ctrlTmp.Text.Substring(1);
                            }
                            boolResult = Regex.IsMatch(numberString, @"^\d+$");
                            if (!boolResult) {
                                messageValidation = "Number Only";
                            }
                        }
                        break;
                    case ValidationType.LimitedLength:
                        if (ctrlTmp.Text.Trim() == "") {
                            boolResult = false;
                            messageValidation = "Input is required";
                        } else if (ctrlTmp.Text.Length != ctrlTmp.MaximumLength) {
                            messageValidation = "Length of text must be " + ctrlTmp.MaximumLength;
                            boolResult = false;
                        } else {
                            boolResult = true;
                            if (mErrorProvider != null) {
                                mErrorProvider.Clear();
                            }
                        }
                        break;
                    case ValidationType.Currency:
                        if (ctrlTmp.Text.Trim() == "") {
                            boolResult = false;
                            messageValidation = "Input is required";
                        } else {
                            // Allows up to two decimals and no sign: "12.5" and "12.50" pass,
                            // while "12.", "1.234" and "-3" fail.
                            boolResult = Regex.IsMatch(ctrlTmp.Text, @"^\d+(\.\d{1,2})?$");
                            if (!boolResult) {
                                messageValidation = "Number Only";
                            }
                        }
                        break;

                    case ValidationType.MaximumLength:
                        if (ctrlTmp.Text.Trim() == "") {
                            boolResult = false;
                            messageValidation = "Input is required";
                        } else if (ctrlTmp.Text.Length > ctrlTmp.MaximumLength) {
                            messageValidation = "Length of text must not exceed " + ctrlTmp.MaximumLength;
                            boolResult = false;
                        } else {
                            boolResult = true;
                            if (mErrorProvider != null) {
                                mErrorProvider.Clear();
                            }
                        }
                        break;

                    case ValidationType.None:
                        break;
                    default:
                        break;
                }

                // Breaking here keeps ctrlTmp pointing at the failing box for the error display
                // below.
                if (boolResult == false) {
                    break;
                }
            }

            // If there are no visible boxes, the loop never runs, boolResult stays true and the
            // method returns true.
            if (boolResult) {
                if (mErrorProvider != null) {
                    mErrorProvider.Clear();
                }
            } else {
                if (mErrorProvider == null) {
                    mErrorProvider = new ErrorProvider();
                }
                mErrorProvider.SetError(ctrlTmp, messageValidation);
                mErrorProvider.SetIconAlignment(ctrlTmp, ErrorIconAlignment.MiddleRight);
                // Negative padding places the icon inside the right edge of the box.
                mErrorProvider.SetIconPadding(ctrlTmp, -20);

                ctrlTmp.Focus();
                // The exact-type check means a subclass of Form skips setting ActiveControl,
                // though Focus and Select still run.
                if (formControl.GetType() == typeof(Form)) {
                    (formControl as Form).ActiveControl = ctrlTmp;
                }
                ctrlTmp.Select();
            }
            return boolResult;
        }

        /// <summary>
        /// Returns all descendants of the requested exact type. For each direct child, its subtree
        /// comes first, and the direct children themselves are appended at the end. The query is
        /// lazy, so each enumeration walks the tree again, which is why callers materialize it with
        /// ToList.
        /// </summary>
        public IEnumerable<Control> getAllControl(Control control, Type type) {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrn => getAllControl(ctrn, type))
                        .Concat(controls)
                        .Where(c => c.GetType() == type);
        }

        /// <summary>
        /// Same traversal without the type filter, and therefore includes every control type.
        /// </summary>
        public IEnumerable<Control> getAllControl(Control control) {
            var controls = control.Controls.Cast<Control>();

            return controls.SelectMany(ctrn => getAllControl(ctrn))
                        .Concat(controls);
        }



        /// <summary>
        /// Removes every "*" from the watermark and then adds one back for InputRequired and
        /// Currency, so repeated calls leave a single trailing marker. For example, "Na*me" becomes
        /// "Name*", while other validation types end up with no asterisk.
        /// </summary>
        public void AppendRequiredSymbold(Form form) {
            var listTextBox = getAllControl(form, typeof(MTextBox)).ToList();
            MTextBox mTextBox = null;
            for (int i = listTextBox.Count - 1; i >= 0; i--) {
                mTextBox = (MTextBox)listTextBox[i];
                if (mTextBox.ValidationType == ValidationType.InputRequired || mTextBox.ValidationType == ValidationType.Currency) {
                    var result = mTextBox.WaterMarkText.Replace("*", "");
                    mTextBox.WaterMarkText = result + "*";
                } else {
                    var result = mTextBox.WaterMarkText.Replace("*", "");
                    mTextBox.WaterMarkText = result;
                }
            }
        }
    }
}
