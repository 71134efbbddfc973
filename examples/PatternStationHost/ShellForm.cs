// The start of Pattern Station. It does the CAB shell's part and no more: it creates the MamServer stand-in, the view
// and its presenter with the service set (as [CreateNew] and CAB's service injection would), shows the view, and
// offers the shell's commands: pick a pattern, Edit, Save.
using System;
using System.IO;
using System.Windows.Forms;
using Mam.Server;
using MamClient2.PatternStation;

namespace PatternStationHost
{
    /// <summary>
    /// ShellForm builds its presenter, view and command strip in the constructor, then drives the
    /// presenter from the pattern picker and the Edit and Save buttons.
    /// </summary>
    public class ShellForm : Form
    {
        private readonly IPatternService _service;
        private readonly PatternDesignViewPresenter _presenter;
        private readonly ComboBox _patternPicker = new ComboBox { Name = "patternPicker", DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        private readonly Button _buttonEdit = new Button { Name = "buttonEdit", Text = "Edit", Enabled = false };
        private readonly Button _buttonSave = new Button { Name = "buttonSave", Text = "Save", Enabled = false };

        public ShellForm(IPatternService service)
        {
            _service = service;
            // The presenter gets only Service here; its View is not assigned in this file, yet
            // SavePattern reads _presenter.View, so it has to be set by the time Save is clicked.
            _presenter = new PatternDesignViewPresenter { Service = service };
            PatternDesignView view = new PatternDesignView { Presenter = _presenter, Dock = DockStyle.Fill };

            FlowLayoutPanel commands = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            // The size is taken from the view before it is docked, so it holds the view's own
            // size, with the command strip's 32 pixels added above it.
            ClientSize = new System.Drawing.Size(view.Width, view.Height + commands.Height);
            commands.Controls.AddRange(new Control[] { _patternPicker, _buttonEdit, _buttonSave });
            // The view goes in first, at index 0, because WinForms docks from the highest index
            // down: the top strip takes its band first and the Fill view gets what remains.
            Controls.Add(view);
            Controls.Add(commands);
            Text = "Pattern Station";

            // The picker's indexes follow the order of GetPatterns; ShowPickedPattern calls
            // GetPatterns again and depends on the same order.
            foreach (Mam.Entity.MamPattern pattern in service.GetPatterns())
            {
                _patternPicker.Items.Add(pattern.Name);
            }
            _patternPicker.SelectedIndexChanged += ShowPickedPattern;
            _buttonEdit.Click += delegate { _presenter.EditPattern(); };
            _buttonSave.Click += SavePattern;
        }

        private void ShowPickedPattern(object sender, EventArgs e)
        {
            // Edit and Save stay disabled until a pattern has been picked, so SavePattern always
            // has a valid SelectedIndex.
            _presenter.ShowPattern(_service.GetPatterns()[_patternPicker.SelectedIndex]);
            _buttonEdit.Enabled = true;
            _buttonSave.Enabled = true;
        }

        private void SavePattern(object sender, EventArgs e)
        {
            _presenter.SavePattern();
            // The entry is rewritten after saving so that a renamed pattern shows its new name in
            // the picker.
            _patternPicker.Items[_patternPicker.SelectedIndex] = _presenter.View.Pattern.Name;
        }

        [STAThread]
        private static void Main(string[] args)
        {
            // The first command-line argument names the data file; without one, MamServer.xml
            // beside the executable is used.
            string dataFile = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MamServer.xml");
            Application.EnableVisualStyles();
            Application.Run(new ShellForm(new MamServer(dataFile)));
        }
    }
}
