/*
 * Edits the driver's seeing path and trace flag in a modal form. The constructor copies both
 * values from the driver into the controls. OK checks the path, writes both values back onto the
 * driver and returns DialogResult.OK, which the caller takes as the signal to save them to the
 * Profile store. Cancel writes nothing back, so the driver keeps its earlier values.
 */
using System;
using System.Windows.Forms;

namespace ASCOM.SeeingMonitor.ObservingConditions
{
    /// <summary>
    /// Setup dialog form for configuring the SeeingMonitor ObservingConditions driver.
    /// </summary>
    public partial class SetupDialogForm : Form
    {
        private ObservingConditions driver;

        /// <summary>
        /// Initializes a new instance of the <see cref="SetupDialogForm"/> class.
        /// </summary>
        /// <param name="driver">The driver instance to configure.</param>
        public SetupDialogForm(ObservingConditions driver)
        {
            // InitializeComponent must run first, because it creates the text box and check box
            // that are filled just below; before it they are null.
            InitializeComponent();
            this.driver = driver;

            // Load current settings
            textBoxSeeingFilePath.Text = driver.SeeingDataFilePath;
            checkBoxTrace.Checked = driver.tl.Enabled;
        }

        private void buttonBrowseSeeing_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "Text files (*.txt)|*.txt|Log files (*.log)|*.log|All files (*.*)|*.*";
                openFileDialog.Title = "Select Seeing Data File";

                // Seeds the picker only when the current text names an existing file; a directory
                // path or a missing file leaves the picker at its defaults. A directory path has
                // to be typed, since this picker selects files.
                if (!string.IsNullOrEmpty(textBoxSeeingFilePath.Text) && System.IO.File.Exists(textBoxSeeingFilePath.Text))
                {
                    openFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(textBoxSeeingFilePath.Text);
                    openFileDialog.FileName = System.IO.Path.GetFileName(textBoxSeeingFilePath.Text);
                }

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    textBoxSeeingFilePath.Text = openFileDialog.FileName;
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Validate that a path is provided
            if (string.IsNullOrWhiteSpace(textBoxSeeingFilePath.Text))
            {
                MessageBox.Show("Please specify the Seeing log file or directory.", "Configuration Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Returning without setting DialogResult keeps the form open so the path can be
                // corrected.
                return;
            }

            // Validate that the file or directory exists
            if (!System.IO.File.Exists(textBoxSeeingFilePath.Text) && !System.IO.Directory.Exists(textBoxSeeingFilePath.Text))
            {
                // Answering Yes saves a missing path anyway; the Connected setter checks the path
                // again and throws if it is still absent.
                var result = MessageBox.Show("The Seeing file or directory does not exist. Do you want to save this path anyway?", "Path Not Found", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.No)
                    return;
            }

            // Save settings to driver
            driver.SeeingDataFilePath = textBoxSeeingFilePath.Text;
            // This turns the driver's logger on or off at once, before the profile is written.
            driver.tl.Enabled = checkBoxTrace.Checked;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
