/*
 * Dialog that picks the UI language from a fixed list of nine culture names and stores it in
 * ConfigInfo.LanguageId. On construction it fills the combo, selects the stored id and runs
 * ChangeLanguage at once. Opening the dialog therefore already saves the configuration, switches
 * the thread's UI culture, and makes the parent form relocalize itself and rebuild its shortcuts.
 * OK runs ChangeLanguage again and returns DialogResult.OK, while Close only closes the dialog.
 */
using System;
using System.Windows.Forms;
using Galtarix.PRINOLOR.ImportConnector.Config.Brand;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
    public partial class LanguageForm : Form
    {
        private ConfigInfo _configuration;
        private frmConfigMainEx parentForm;

        public LanguageForm(ConfigInfo configuration, frmConfigMainEx par)
        {
            InitializeComponent();
            _configuration = configuration;
            parentForm = par;
            InitValues();
            this.languageCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            ReadSetting();
        }

        private void InitValues(){
            languageCombo.Items.Clear();
            languageCombo.Items.Add(new LanguageItem("zh-CHS", "Chinese"));
            languageCombo.Items.Add(new LanguageItem("en", "English"));
            languageCombo.Items.Add(new LanguageItem("fr", "French"));
            languageCombo.Items.Add(new LanguageItem("de", "German"));
            languageCombo.Items.Add(new LanguageItem("it", "Italian"));
            languageCombo.Items.Add(new LanguageItem("ja", "Japanese"));
            languageCombo.Items.Add(new LanguageItem("pt-BR", "Portuguese"));
            languageCombo.Items.Add(new LanguageItem("ru", "Russian"));
            languageCombo.Items.Add(new LanguageItem("es", "Spanish"));
        }

        /// <summary>
        /// Matches exact, case-sensitive strings. With no match the previous selection stays, which
        /// at construction means none, so GetSelectedSetting returns an empty string.
        /// </summary>
        private void SelectItem(string value)
        {
            foreach (LanguageItem item in languageCombo.Items)
            {
                if (item.SettingValue == value)
                {
                    languageCombo.SelectedItem = item;
                }
            }
        }


        private void ReadSetting()
        {
            SelectItem(_configuration.LanguageId);
            ChangeLanguage();
        }

        public string GetSelectedSetting()
        {
            if (this.languageCombo.SelectedItem != null)
            {
                return ((LanguageItem)languageCombo.SelectedItem).SettingValue;
            }

            return string.Empty;
        }

        private void UpdateSetting()
        {
            string sel = GetSelectedSetting();
            _configuration.LanguageId = sel;
            _configuration.SaveConfig();
        }


        /// <summary>
        /// UpdateSetting must run first because the culture is built from
        /// _configuration.LanguageId. An empty id yields the invariant culture, while "pt-BR" loads
        /// Brazilian Portuguese resources before the parent relocalizes.
        /// </summary>
        private void ChangeLanguage()
        {
            UpdateSetting();
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(_configuration.LanguageId);
            
            parentForm.LocalizeForm();
            parentForm.InitShortCuts();            
        }

        

        private void btnSave_Click(object sender, EventArgs e)
        {
            ChangeLanguage();
            // Setting DialogResult closes the form when it was shown with ShowDialog.
            this.DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        private class LanguageItem
        {
            public string SettingValue;
            public string DisplayValue;
            public LanguageItem(string settingValue, string displayValue)
            {
                SettingValue = settingValue;
                DisplayValue = displayValue;
            }

            /// <summary>
            /// This is the text the combo shows, for example German for the "de" entry.
            /// </summary>
            public override string ToString()
            {
                return DisplayValue.ToString();
            }
        }

        /// <summary>
        /// Builds the page path with a backslash after the brand's web help path.
        /// </summary>
        private void ShowHelp()
        {
            WebHelp.Instance.ShowHelp(string.Format("{0}\\{1}", BrandProviderRegistry.Instance().GetWebHelpPath(), "c_assistancetasks.html"));
        }

    }
}
