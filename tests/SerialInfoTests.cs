/*
 * Exercises SerialInfo against a fresh application-data folder per test, checking both its return
 * values and the series files it writes under SavedFolder. The helpers repeat the form's steps:
 * SavedSerial points a series at the test's video folder, names it and saves it; LoadedSerial
 * reads it back into a separate instance; ShuffleAll calls Shuffle until it returns null. Several
 * tests save from one instance and then load into another, so they check what reaches disk and not
 * only what stays in memory.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace SerialsShuffler.Tests
{
    public class SerialInfoTests : AppDataTest
    {
        /// <summary>Saves a series of the given name for the test's folder, as Pick folder does.</summary>
        SerialInfo SavedSerial(string name)
        {
            SerialInfo serial = new SerialInfo();
            // Videos is the folder whose files Shuffle is expected to offer.
            serial.ChangeFolder(Videos, false);
            serial.SerialName = name;
            serial.Save();
            return serial;
        }

        /// <summary>Loads a saved series into a new SerialInfo, as a left click in the list does.</summary>
        static SerialInfo LoadedSerial(string name)
        {
            SerialInfo serial = new SerialInfo();
            serial.SerialName = name;
            // Any test that relies on this helper fails right here if Load finds no saved series.
            Assert.True(serial.Load());
            return serial;
        }

        /// <summary>Shuffles until nothing is left and returns the picks, sorted.</summary>
        static List<string> ShuffleAll(SerialInfo serial)
        {
            List<string> picks = new List<string>();
            for (string file = serial.Shuffle(); file != null; file = serial.Shuffle()) picks.Add(file);
            // Shuffle picks in any order, so sorting ordinally lets tests compare against a fixed
            // array; for example s1/a.avi, s1/b.wmv and s2/c.mp4 already sort in that order.
            picks.Sort(System.StringComparer.Ordinal);
            return picks;
        }

        [Fact]
        public void NewSeriesIsSavedUnderItsCleanedName()
        {
            SerialInfo serial = new SerialInfo();
            serial.ChangeFolder(Videos, false);
            serial.SerialName = "Café: Nuit";
            // Load returns false because no series has been saved under this name yet.
            Assert.False(serial.Load());
            serial.Save();

            // The accent loses its mark and the colon is dropped, so the saved file is named "Cafe
            // Nuit".
            Assert.Equal(new[] { "Cafe Nuit" }, serial.GetAllSavedSerials());
            // The first line of the saved file is the series folder.
            Assert.Equal(Videos, File.ReadAllLines(Path.Combine(SavedFolder, "Cafe Nuit"))[0]);
        }

        [Fact]
        public void ShuffleGivesEachVideoOnceUntilStartedAgain()
        {
            string[] videos = { Video("s1/a.avi"), Video("s1/b.wmv"), Video("s2/c.mp4") };
            // notes.txt is never returned, because the expected picks hold only the three videos.
            Video("notes.txt");
            SerialInfo serial = SavedSerial("Show");

            // Each video comes up exactly once before Shuffle returns null.
            Assert.Equal(videos, ShuffleAll(serial));

            serial.StartAgain();
            Assert.Equal(videos, ShuffleAll(serial));
        }

        [Fact]
        public void LoadSkipsWatchedFilesAndFailsWithoutTheFolder()
        {
            Video("a.avi");
            Video("b.avi");
            SerialInfo serial = SavedSerial("Show");
            string watched = serial.Shuffle();
            serial.Save();

            SerialInfo loaded = LoadedSerial("Show");
            // The pick saved before loading counts as watched and is not offered again.
            Assert.DoesNotContain(watched, ShuffleAll(loaded));

            Directory.Delete(Videos, true);
            // Once the folder is deleted, the same saved series no longer loads.
            Assert.False(loaded.Load());
        }

        [Fact]
        public void RenameMovesTheSavedFile()
        {
            SerialInfo serial = SavedSerial("Old");
            serial.RenameSerial("Old", "New");

            Assert.Equal(new[] { "New" }, serial.GetAllSavedSerials());
            Assert.Equal("New", serial.SerialName);
        }

        [Fact]
        public void RemoveDeletesTheFileForGood()
        {
            SerialInfo serial = SavedSerial("Show");
            Assert.True(serial.RemoveSerial("Show"));
            // After removal the instance has no current name, so the Save that follows does not
            // recreate the file.
            Assert.Null(serial.SerialName);

            serial.Save();
            Assert.Empty(serial.GetAllSavedSerials());
        }

        [Fact]
        public void EditOpensTheSeriesFileInNotepad()
        {
            SerialInfo serial = SavedSerial("Show");
            System.Diagnostics.ProcessStartInfo edit = serial.EditSerial("Show", "notepad");

            Assert.Equal("notepad", edit.FileName);
            Assert.Equal("\"" + Path.Combine(SavedFolder, "Show") + "\"", edit.Arguments);
        }

        [Fact]
        public void SameNamedEpisodesOfOtherSeasonsAreBothOffered()
        {
            string[] videos = { Video("s1/01.avi"), Video("s2/01.avi") };
            SerialInfo serial = SavedSerial("Show");
            string watched = serial.Shuffle();
            serial.Save();
            // With two videos and one picked, the rest is the other one, whichever was picked.
            string[] rest = { watched == videos[0] ? videos[1] : videos[0] };

            SerialInfo loaded = LoadedSerial("Show");
            Assert.Equal(rest, ShuffleAll(loaded));
            // The original instance agrees with the loaded one about what is left.
            Assert.Equal(rest, ShuffleAll(serial));
        }

        [Fact]
        public void FailedRenameLeavesBothSeriesAsTheyWere()
        {
            SavedSerial("Other");
            Video("01.avi");
            SerialInfo serial = SavedSerial("Show");
            string[] otherFile = File.ReadAllLines(Path.Combine(SavedFolder, "Other"));

            // The target name "Other" is already taken, and the test checks that both series keep
            // their state.
            serial.RenameSerial("Show", "Other");
            serial.Shuffle();
            serial.Save();

            Assert.Equal("Show", serial.SerialName);
            Assert.Equal(otherFile, File.ReadAllLines(Path.Combine(SavedFolder, "Other")));
            // The folder line plus one more line after the single pick shows the later save still
            // went to "Show".
            Assert.Equal(2, File.ReadAllLines(Path.Combine(SavedFolder, "Show")).Length);
        }

        [Fact]
        public void RenameCleansTheNewName()
        {
            SerialInfo serial = SavedSerial("Show");
            serial.RenameSerial("Show", "Café: Two");

            Assert.Equal(new[] { "Cafe Two" }, serial.GetAllSavedSerials());
            Assert.Equal("Cafe Two", serial.SerialName);
        }
    }
}
