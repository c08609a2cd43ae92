/*
 * Main window around one SerialInfo: picking a folder names it and then loads or starts a serial,
 * Shuffle opens a random unwatched file, and the list shows each serial saved in the app data
 * folder. A left click loads an entry, and a right click selects it and opens the rename, edit and
 * remove menu. The window title follows SerialName through its change event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace SerialsShuffler
{
    public partial class SerialsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Serial Information
        /// </summary>
        SerialInfo serial = new SerialInfo();

        /// <summary>
        /// Folder Browser Dialog Opened Folder Path
        /// </summary>
        FolderBrowserDialog fbd = new FolderBrowserDialog();

        public SerialsForm()
            : base()
        {
            InitializeComponent();
            RefreshAllSerialsList();
            // The handler is hooked after the list is filled, so the title keeps the designer text
            // until a name is first set.
            serial.SerialNameChanged += new EventHandler(serial_SerialNameChanged);
        }

        void serial_SerialNameChanged(object sender, EventArgs e)
        {
            this.Text = serial.SerialName;
        }

        void RefreshAllSerialsList()
        {
            allSerialsLB.Items.Clear();
            allSerialsLB.Items.AddRange(serial.GetAllSavedSerials());
        }

        void pickFolderBtn_Click(object sender, EventArgs e)
        {
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                string title = Path.GetFileName(fbd.SelectedPath);
                if (InputDialog.Show("Serial name", "Enter serial name:", ref title) == DialogResult.OK)
                {
                    // False skips saving under the previous name here; shuffleBtn_Click already
                    // saves after every pick.
                    serial.ChangeFolder(fbd.SelectedPath, false);
                    serial.SerialName = title;
                    // The saved folder wins: if a file with this name names a folder that still
                    // exists, that folder and its watched list replace the one just picked.
                    // Otherwise the picked folder is saved with an empty watched list.
                    if (serial.Load())
                    {
                        MessageBox.Show("This serial has been found, loading what have you seen...");
                    }
                    else
                    {
                        MessageBox.Show("Now, just press Shuffle!");
                        serial.Save();
                    }
                    RefreshAllSerialsList();
                }
            }
        }

        void shuffleBtn_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(serial.SerialName))
            {
                MessageBox.Show("Firstly select folder with serial or load it");
                return;
            }
            string fileToWatch = serial.Shuffle();
            if (!string.IsNullOrEmpty(fileToWatch))
            {
                // The file is started through the shell, so it opens in whatever program is
                // associated with it.
                Process.Start(fileToWatch);
            }
            else
            {
                if (MessageBox.Show("You have already seen everything. Would you like watch it again?", "Everything watched", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // StartAgain clears the watched list, saves and reloads, and then the
                    // recursive call picks again; an empty folder keeps returning null, so the
                    // question repeats until No.
                    serial.StartAgain();
                    shuffleBtn_Click(null, null);
                }
            }
            serial.Save();
        }

        void allSerialsLB_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicks below the last row are ignored: with 3 items of 16 pixels, a click at y 60
            // exceeds 48 and returns.
            if (allSerialsLB.ItemHeight * allSerialsLB.Items.Count < e.Y) return;
            // Selecting on either button lets the menu items act on the row under the cursor.
            allSerialsLB.SelectedIndex = allSerialsLB.IndexFromPoint(e.Location);
            if (allSerialsLB.SelectedIndex == -1) return;
            if (e.Button == MouseButtons.Left)
            {
                string title = allSerialsLB.SelectedItem.ToString();
                if (serial.SerialName == title)
                {
                    MessageBox.Show("Already loaded!");
                    return;
                }
                // The name is set, and the title changes, before Load; if loading fails, the new
                // name stays current.
                serial.SerialName = allSerialsLB.SelectedItem.ToString();
                if (serial.Load())
                {
                    MessageBox.Show("Serial successfuly loaded!");
                }
                else
                {
                    MessageBox.Show("Some problem occur during loading!");
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                contextMenu.Show(Cursor.Position);
            }
        }

        void editMenuItem_Click(object sender, EventArgs e)
        {
            if (allSerialsLB.SelectedIndex == -1) return;
            Process.Start(serial.EditSerial(allSerialsLB.SelectedItem.ToString(), "notepad"));
        }
        void removeMenuItem_Click(object sender, EventArgs e)
        {
            if (allSerialsLB.SelectedIndex == -1) return;
            // RemoveSerial also clears the current name when it matches, which blanks the title
            // and makes Shuffle ask for a serial first.
            if (!serial.RemoveSerial(allSerialsLB.SelectedItem.ToString()))
            {
                MessageBox.Show("Cannot remove file - maybe in use?");
            }
            RefreshAllSerialsList();
        }
        void renameMenuItem_Click(object sender, EventArgs e)
        {
            if (allSerialsLB.SelectedIndex == -1) return;
            string @old = allSerialsLB.SelectedItem.ToString();
            string @new = @old;
            if (InputDialog.Show("Change serial name", "Enter new name:", ref @new) == DialogResult.OK)
            {
                // The list is rebuilt even on Cancel; on OK RenameSerial cleans the new name before
                // the move.
                serial.RenameSerial(@old, @new);
            }
            RefreshAllSerialsList();
        }
    }
}
