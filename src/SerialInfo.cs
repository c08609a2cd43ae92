using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Text;

namespace SerialsShuffler
{
    public class SerialInfo
    {
        /// <summary>
        /// Serial name
        /// </summary>
        private string _SerialName;
        public string SerialName
        {
            get { return _SerialName; }
            set
            {
                // Every name is stripped of diacritics and invalid file name characters, because
                // it is used directly as the save file name.
                _SerialName = value == null ? null : value.RemoveDiacritics().RemoveInvalidCharactersFromFileName();
                // Raised on every set, including setting null or an unchanged name.
                OnSerialNameChanged(null, null);
            }
        }

        /// <summary>
        /// Event when SerialName property is changed
        /// </summary>
        public event EventHandler SerialNameChanged;
        public void OnSerialNameChanged(object sender, EventArgs e)
        {
            if (SerialNameChanged != null) SerialNameChanged(sender, e);
        }
        /// <summary>
        /// Random class for shuffling files to watch
        /// </summary>
        Random rand = new Random();
        /// <summary>
        /// Declaration of our main list
        /// </summary>
        List<string> files = new List<string>();
        /// <summary>
        /// Declaration of list that contains filenames
        /// that we've seen
        /// </summary>
        List<string> watched = new List<string>();
        string folderPath;

        /// <summary>
        /// Holds a trailing separator, so file paths are built by appending the series name.
        /// </summary>
        string AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar + @"SerialsShuffler" + Path.DirectorySeparatorChar;

        /// <summary>
        /// Change folder with serial - populates list with files to watch
        /// </summary>
        /// <param name="CurrentFolder"></param>
        public void ChangeFolder(string CurrentFolder, bool save = true)
        {
            // Saves the old series before its lists are cleared; callers that pass false keep the
            // old file untouched.
            if (save) Save(); // Save preveous serial
            folderPath = CurrentFolder;
            files.Clear();
            watched.Clear();
            // Each pattern is searched separately and recursively, so a file found by two patterns
            // is listed twice.
            files.AddRange(Directory.GetFiles(folderPath, "*.avi", SearchOption.AllDirectories));
            files.AddRange(Directory.GetFiles(folderPath, "*.wmv", SearchOption.AllDirectories));
            files.AddRange(Directory.GetFiles(folderPath, "*.mp4", SearchOption.AllDirectories));
        }
        /// <summary>
        /// Shuffle files and return next to watch
        /// </summary>
        public string Shuffle()
        {
            // Null means nothing is left to watch, which the form takes as the signal to offer a
            // restart.
            if (files.Count == 0) return null;
            string file = files[rand.Next(0, files.Count)];
            watched.Add(file);
            // Matched by full path, so same-named files in other subfolders stay on the list.
            files.RemoveAll(x => watched.Contains(x));
            return file;
        }

        /// <summary>
        /// Save serial info to AppData folder
        /// </summary>
        public void Save()
        {
            if (string.IsNullOrEmpty(SerialName)) return;
            if (!Directory.Exists(AppDataFolder)) Directory.CreateDirectory(AppDataFolder);
            using (StreamWriter w = new StreamWriter(AppDataFolder + SerialName, false))
            {
                // The file holds the folder path on its first line followed by one watched file
                // path per line.
                w.WriteLine(folderPath);
                watched.ForEach(w.WriteLine);
                w.Close();
            }
        }
        /// <summary>
        /// Load serial from AppData if serial with specified name exists
        /// </summary>
        /// <returns>true if serial succesfuly loaded</returns>
        public bool Load()
        {
            // With no name set this checks the AppData folder path itself, which is not a file, so
            // it returns false.
            if (!File.Exists(AppDataFolder + SerialName)) return false;
            using (StreamReader r = new StreamReader(AppDataFolder + SerialName))
            {
                string folder = r.ReadLine();
                if (Directory.Exists(folder))
                {
                    // Rebuilds the file list from the stored folder before removing the watched
                    // names read below.
                    ChangeFolder(folder, false);
                    // Empty lines, including the trailing newline left by Save, are skipped by
                    // RemoveEmptyEntries.
                    watched.AddRange(r.ReadToEnd().Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
                    files.RemoveAll(x => watched.Contains(x));
                }
                else return false;
            }
            return true;
        }

        /// <summary>
        /// Get all saved serials in AppData
        /// </summary>
        public string[] GetAllSavedSerials()
        {
            if (Directory.Exists(AppDataFolder))
            {
                return (from file in Directory.GetFiles(AppDataFolder)
                        select Path.GetFileName(file)).ToArray();
            }
            return new string[] { };
        }
        /// <summary>
        /// Returns already prepared ProcessStartInfo to open
        /// selected serial for editing
        /// </summary>
        public ProcessStartInfo EditSerial(string SerialName, string Editor = "notepad")
        {
            ProcessStartInfo EditSerial = new ProcessStartInfo();
            EditSerial.FileName = Editor;
            EditSerial.Arguments = "\"" + AppDataFolder + SerialName + "\"";
            return EditSerial;
        }

        /// <summary>
        /// Remove serial file from AppData
        /// </summary>
        public bool RemoveSerial(string SerialName)
        {
            try
            {
                // Clears the current name first so a later Save cannot write the deleted file
                // back.
                if (this.SerialName == SerialName) this.SerialName = null;
                File.Delete(AppDataFolder + SerialName);
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Restart serial - showed files will be shown again
        /// </summary>
        public void StartAgain()
        {
            // Saving with an empty watched list before loading makes Load rebuild the full file
            // list from the stored folder.
            watched.Clear();
            Save();
            Load();
        }

        /// <summary>
        /// Rename serial file
        /// </summary>
        public void RenameSerial(string SerialName, string NewSerialName)
        {
            // Cleaned as the SerialName setter does, so the file and the current name agree; a
            // failed move leaves the current name as it was.
            NewSerialName = NewSerialName.RemoveDiacritics().RemoveInvalidCharactersFromFileName();
            if (File.Exists(AppDataFolder + SerialName))
            {
                try
                {
                    File.Move(AppDataFolder + SerialName, AppDataFolder + NewSerialName);
                }
                catch { return; }
            }
            if (this.SerialName == SerialName) this.SerialName = NewSerialName;
        }
    }

    public static class StringFunctions
    {
        /// <summary>
        /// Remove diatritics from string
        /// </summary>
        public static string RemoveDiacritics(this string inputString)
        {
            // FormD splits accented letters into base letter plus combining mark, so dropping
            // NonSpacingMark turns "é" into "e".
            var normalizedString = inputString.Normalize(NormalizationForm.FormD);
            var stringBuilder = new StringBuilder();

            for (int i = 0; i < normalizedString.Length; i++)
            {
                char c = normalizedString[i];
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c) != System.Globalization.UnicodeCategory.NonSpacingMark)
                    stringBuilder.Append(c);
            }

            return stringBuilder.ToString();
        }
        /// <summary>
        /// Remove invalid file name characters from string
        /// </summary>
        public static string RemoveInvalidCharactersFromFileName(this string fileName)
        {

            // remove illegal beginning characters
            if (fileName.Length > 0 && fileName.Substring(0, 1) == "-")
                fileName = fileName.Substring(1);

            // remove prohibited characters
            return Strip(fileName, @"\", @"/", @":", @"*", @"?", @"""", @"<", @">", @"|");
        }
        /// <summary>
        /// Helper method to remove invalid characters from string
        /// </summary>
        static string Strip(string input, params string[] removals)
        {
            foreach (string r in removals)
                input = input.Replace(r, "");
            return input;
        }
    }
}
