/*
 * Drop-down list of nine fixed languages that shows the language stored in a ConfigInfo and writes
 * the user's later choice back to it and saves it. Init must be called after construction. It
 * fills the items, selects the stored language id and raises OnSelectedLanguageChanged with the
 * current setting. Only then does it subscribe to SelectedIndexChanged. After that, each selection
 * change updates and saves the configuration before raising the event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Galtarix.PRINOLOR.ImportConnector.Config
{
	/// <summary>
	/// Combo box for choosing the user interface language.
	/// </summary>
	public class LanguageCombo : System.Windows.Forms.ComboBox
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Receives the selected item's setting value, such as "fr", or an empty string when
		/// nothing is selected.
		/// </summary>
		public delegate void LanguageChangedHandler(string newSetting);

		private ConfigInfo _configuration;

		#region " Cleanup "
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.ResumeLayout(false);

		}

		public event LanguageChangedHandler OnSelectedLanguageChanged;

		/// <summary>
		/// A handler must be attached before Init to receive the event that ReadSetting raises for
		/// the initial selection.
		/// </summary>
		public void Init(ConfigInfo configuration)
		{
			_configuration = configuration;
			InitValues();
			ReadSetting();

			// Subscribed after ReadSetting, so selecting the stored value here does not call
			// UpdateSetting and save the configuration again.
			this.SelectedIndexChanged += new EventHandler(LanguageCombo_SelectedIndexChanged);
		}

		public LanguageCombo()
			: base()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// DropDownList allows no free text, so SelectedItem is either a LanguageItem or null,
			// which the casts below rely on.
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		private void InitValues()
		{
			Items.Clear();
			Items.Add(new LanguageItem("zh-CHS", "Chinese"));
			Items.Add(new LanguageItem("en", "English"));
			Items.Add(new LanguageItem("fr", "French"));
			Items.Add(new LanguageItem("de", "German"));
			Items.Add(new LanguageItem("it", "Italian"));
			Items.Add(new LanguageItem("ja", "Japanese"));
			Items.Add(new LanguageItem("pt-BR", "Portuguese"));
			Items.Add(new LanguageItem("ru", "Russian"));
			Items.Add(new LanguageItem("es", "Spanish"));
		}

		/// <summary>
		/// Matches on the setting value, e.g. "pt-BR" selects Portuguese. If no item matches, the
		/// current selection is left unchanged.
		/// </summary>
		private void SelectItem(string value)
		{
			foreach (var item in Items)
				if (((LanguageItem)item).SettingValue == value)
					SelectedItem = item;
		}

		private void ReadSetting()
		{
			SelectItem(_configuration.LanguageId);

			if (OnSelectedLanguageChanged != null)
				OnSelectedLanguageChanged(GetSelectedSetting());
		}

		private void UpdateSetting()
		{
			string loSetting = GetSelectedSetting();
			_configuration.LanguageId = loSetting;
			_configuration.SaveConfig();
		}

		public string GetSelectedSetting()
		{
            if (SelectedItem != null)
                return ((LanguageItem)SelectedItem).SettingValue;
            else
                return string.Empty;
		}

		/// <summary>
		/// Saves before notifying, so handlers already find the new id in the configuration.
		/// </summary>
		private void LanguageCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateSetting();
			
			if(OnSelectedLanguageChanged != null)
				OnSelectedLanguageChanged(GetSelectedSetting());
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
			/// The combo box shows this text for each item.
			/// </summary>
			public override string ToString()
			{
				return DisplayValue.ToString();
			}
		}
	}
}
