using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace IXTENOR
{
    /// <summary>
    /// The free trial and the registration key, both kept in the current user's Software\IXTENOR
    /// key so that neither a restart nor a new instance resets them.
    /// </summary>
    public partial class Registration : Form
    {
        /// <summary>
        /// How many images the free trial converts.
        /// </summary>
        public const int TrialImages = 20;

        public Registration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True while the program is registered or the trial lasts.
        /// </summary>
        public bool CanUse
        {
            get { return IsValidKey(ReadValue("Key") as string) || Uses < TrialImages; }
        }

        private int Uses
        {
            get { return (int)(ReadValue("Uses") ?? 0); }
        }

        /// <summary>
        /// Counts one converted image.
        /// </summary>
        public void Use()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RecentChoice.RegistryKey))
            {
                key.SetValue("Uses", Uses + 1, RegistryValueKind.DWord);
            }
        }

        private static object ReadValue(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RecentChoice.RegistryKey))
            {
                return key == null ? null : key.GetValue(name);
            }
        }

        private static bool IsValidKey(string key)
        {
            return key != null && key.Length == 16 && new calcclass().registerclass(key.ToCharArray()) == 1;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            if (!IsValidKey(txtKey.Text))
            {
                MessageBox.Show(this, "The registration key is invalid. Please check it and try again.", "Registration");
                return;
            }
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RecentChoice.RegistryKey))
            {
                key.SetValue("Key", txtKey.Text);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
