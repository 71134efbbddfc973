/*
 * Opens the host's ShellForm on a MamServer backed by a data file, and lets the tests reach the
 * shell's controls by name. Without a path, the constructor copies MamServer.xml from the test
 * output folder into a new temp file, so saves never touch the shipped file. Given a path, it
 * reuses that file as it is. Dispose closes the shell and deletes the data file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mam.Server;
using MamClient2.PatternStation;
using PatternStationHost;

namespace PatternStation.Tests
{
    /// <summary>The start's shell on a copy of the server's data file, shown under Xvfb, with the controls found by name.</summary>
    public sealed class Station : IDisposable
    {
        public Station(string dataFile = null)
        {
            DataFile = dataFile ?? Path.GetTempFileName();
            if (dataFile == null)
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MamServer.xml"), DataFile, true);
            }
            Shell = new ShellForm(new MamServer(DataFile));
            Shell.Show();
            // DoEvents lets the newly shown form handle its pending messages before the first
            // lookup.
            Application.DoEvents();
        }

        public string DataFile { get; private set; }

        public ShellForm Shell { get; private set; }

        public IPatternDesignView View
        {
            get { return Find<PatternDesignView>("PatternDesignView"); }
        }

        public T Find<T>(string name) where T : Control
        {
            // Single throws when no control, or more than one, carries the name, so a misspelled
            // or duplicated name fails the test at this call.
            return (T)Shell.Controls.Find(name, true).Single();
        }

        public string[] Names(string listName)
        {
            return Find<ListBox>(listName).Items.Cast<object>().Select(item => item.ToString()).ToArray();
        }

        public void Pick(string patternName)
        {
            Find<ComboBox>("patternPicker").SelectedItem = patternName;
        }

        public void Select(string listName, string itemName)
        {
            ListBox list = Find<ListBox>(listName);
            list.ClearSelected();
            // ClearSelected comes first because on a multi-select list, setting SelectedIndex adds
            // to the selection instead of replacing it. A name that is not in the list gives index
            // -1, which selects nothing.
            list.SelectedIndex = Array.IndexOf(Names(listName), itemName);
        }

        public void Click(string buttonName)
        {
            Find<Button>(buttonName).PerformClick();
        }

        public void Dispose()
        {
            Shell.Dispose();
            // File.Delete does not throw when the file is already gone, which happens when a
            // Station opened on another Station's file is disposed first.
            File.Delete(DataFile);
        }
    }
}
