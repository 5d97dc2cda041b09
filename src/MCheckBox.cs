/*
 * Checkbox that hides Checked: a read from another thread uses Invoke, and writes go through
 * PerformSafely. Code holding a CheckBox-typed reference uses the base property instead.
 */
using Components.Extensions;
using System;
using System.Windows.Forms;

namespace Components
{
    public class MCheckBox : CheckBox
    {
        public new Boolean Checked
        {
            get
            {
                if (this.InvokeRequired)
                {
                    return (Boolean)this.Invoke(new Func<Boolean>( ()=> { return base.Checked; }));
                }
                else
                    return base.Checked;
            }
            set
            {
                this.PerformSafely(() =>
                {
                    base.Checked = value;
                });
            }
        }
    }
}
