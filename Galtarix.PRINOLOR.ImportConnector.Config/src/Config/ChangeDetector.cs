/*
 * Tracks whether the user has edited a form. SetIsDirtyHandlers hooks every supported input
 * control under a container to one handler that raises the dirty flag. An ignore flag lets a
 * caller change controls in code without marking the form dirty. SetClean clears the flag, and
 * PromptSaveIfDirty asks the user whether to save.
 */
using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Config.Properties;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public class ChangeDetector
    {
        private bool IsDirty { get; set; }
        private bool Ignore { get; set; }

        /// <summary>
        /// Walks the whole control tree depth-first; calling it twice on the same container
        /// attaches each handler twice, which only raises the same flag again.
        /// </summary>
        public void SetIsDirtyHandlers(Control container)
        {
            foreach (Control control in container.Controls)
            {
                // Exact type comparison, so subclasses of these controls are not hooked; each type
                // gets the event that fires on a user edit.
                if (control.GetType() == typeof(TextBox))
                {
                    ((TextBox)control).TextChanged += new System.EventHandler(dirty_Changed);
                }
                else if (control.GetType() == typeof(CheckBox))
                {
                    ((CheckBox)control).CheckedChanged += new System.EventHandler(dirty_Changed);
                }
                else if (control.GetType() == typeof(NumericUpDown))
                {
                    ((NumericUpDown)control).ValueChanged += new System.EventHandler(dirty_Changed);
                }
                else if (control.GetType() == typeof(DateTimePicker))
                {
                    ((DateTimePicker)control).ValueChanged += new System.EventHandler(dirty_Changed);
                }
                else if (control.GetType() == typeof(ComboBox))
                {
                    ((ComboBox)control).SelectedIndexChanged += new System.EventHandler(dirty_Changed);
                }
                // Recurses so that controls inside panels and group boxes are hooked as well.
                if (control.Controls != null && control.Controls.Count > 0)
                {
                    this.SetIsDirtyHandlers(control);
                }
            }
        }

        private void dirty_Changed(object sender, System.EventArgs e)
        {
            SetDirty();
        }

        /// <summary>
        /// Between SetIgnore and ResetIgnore this leaves the flag unchanged; SetClean still clears
        /// it while ignoring is on.
        /// </summary>
        public void SetDirty()
        {
            if (Ignore)
            {
                return;
            }
            IsDirty = true;
        }

        public void SetClean()
        {
            IsDirty = false;
        }

        public bool GetDirty()
        {
            return IsDirty;
        }

        public void SetIgnore()
        {
            Ignore = true;
        }

        public void ResetIgnore()
        {
            Ignore = false;
        }

        /// <summary>
        /// Returns true only when the form is dirty and the user answers Yes; it does not clear the
        /// flag, so the caller must call SetClean after saving. The service name fills the resource
        /// message format.
        /// </summary>
        public bool PromptSaveIfDirty()
        {
            if (IsDirty)
            {
                DialogResult answer = MessageBox.Show(string.Format (Resources.MessageConfirmSaveConfiguration, 
                    BrandProviderRegistry.Instance().GetServiceName()), 
                    BrandProviderRegistry.Instance().MESSAGEBOX_TITLE,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (answer == DialogResult.Yes)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
