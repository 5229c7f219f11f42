/*
 * Builds a two-column settings editor from a fixed table of config keys and labels. The first six
 * keys get text boxes and the rest get colour combo boxes listing every KnownColor name. Each
 * input starts from objmain.GetSetting and is remembered by key. Save writes every input into
 * appSettings of objmain's Configuration, adding keys that are missing, and then closes the form.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Main
{
    /// <summary>Edits the settings objmain reads and saves them to the program's config file; the next start uses them.</summary>
    public partial class frmSetting : Form
    {
        /// <summary>
        /// Each row pairs a config key with its label. Row order decides both layout and input
        /// type: rows 0 to 5 are text, and the rest are colours.
        /// </summary>
        private static readonly string[,] settings = {
            { "Server", "Server" }, { "Database", "Database" }, { "SqlUid", "Login" }, { "SqlPwd", "Password" },
            { "PropertyID", "Property ID" }, { "UID", "User ID" }, { "bakcolor", "Back Colour" }, { "forcolor", "Gradient Colour" },
            { "btnbackcolor1", "Button Colour 1" }, { "btnbackcolor2", "Button Colour 2" }, { "buttonforecolor", "Button Text Colour" },
            { "captioncolor", "Caption Colour" }, { "grdbackcolor", "Grid Colour" }, { "grdforecolor", "Grid Alternate Colour" },
            { "labelforecolor", "Label Colour" }, { "mandatorycolor", "Mandatory Label Colour" }, { "txtbackcolor", "Text Back Colour" },
            { "txtforecolor", "Text Colour" } };
        /// <summary>
        /// Keyed by config key, so Save writes each value back under the same key it was read from.
        /// </summary>
        private Dictionary<string, Control> inputs = new Dictionary<string, Control>();

        public frmSetting()
        {
            InitializeComponent();
            string[] colours = Enum.GetNames(typeof(KnownColor));
            for (int i = 0; i < settings.GetLength(0); i++)
            {
                string key = settings[i, 0];
                // Only SqlPwd is masked; '\0' leaves the other text boxes unmasked.
                Control input = i < 6 ? new TextBox { PasswordChar = key == "SqlPwd" ? '*' : '\0' } : (Control)new ComboBox();
                if (input is ComboBox box) box.Items.AddRange(colours);
                input.SetBounds(i / 9 * 380 + 150, i % 9 * 30, 220, 22);
                // A combo box takes any typed text, so a saved value need not be one of the listed
                // colour names.
                input.Text = Banquet.global.objmain.GetSetting(key);
                pnlFields.Controls.Add(new Label { Text = settings[i, 1], BackColor = Color.Transparent, Bounds = new Rectangle(i / 9 * 380, i % 9 * 30 + 3, 145, 20) });
                pnlFields.Controls.Add(input);
                inputs[key] = input;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Configuration cfg = Banquet.global.objmain.GetConfig();
            foreach (KeyValuePair<string, Control> p in inputs)
            {
                // Missing keys are added rather than indexed, because indexing a missing key
                // yields null.
                if (cfg.AppSettings.Settings[p.Key] == null) cfg.AppSettings.Settings.Add(p.Key, p.Value.Text);
                else cfg.AppSettings.Settings[p.Key].Value = p.Value.Text;
            }
            // Save writes the file; values already read by objmain stay as they were until they
            // are read again.
            cfg.Save();
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmSetting_Load(object sender, EventArgs e)
        {
            Banquet.global.setFormLabel(this);
            lblCaption.ForeColor = Banquet.global.objmain.Get_captioncolor();
            // One gradient bitmap sized from Save is shared by both buttons, which are the same
            // size.
            Bitmap image = new Bitmap(btnSave.Width, btnSave.Height);
            using (Graphics graphics = Graphics.FromImage(image))
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(0, 0, image.Width, image.Height), Banquet.global.objmain.Get_btnbackcolor1(), Banquet.global.objmain.Get_btnbackcolor2(), LinearGradientMode.Vertical))
                graphics.FillRectangle(brush, 0, 0, image.Width, image.Height);
            foreach (Button b in Controls.OfType<Button>())
            {
                b.BackgroundImage = image;
                b.ForeColor = Banquet.global.objmain.Get_buttonforecolor();
            }
        }

        private void frmSetting_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, Banquet.global.objmain.Get_bakcolor(), Banquet.global.objmain.Get_forcolor(), 90f))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            catch
            {
            }
        }
    }
}
