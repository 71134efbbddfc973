/*
 * Drives the Pattern Station shell through a Station, by picking patterns, clicking buttons and
 * selecting list items by control name. The tests check both the controls and the MamPattern the
 * view reports. Each test starts a Station on a fresh copy of the data file, so the edits and
 * saves of one test do not reach another. Most tests pick a served pattern, click buttonEdit to
 * make the view editable and then act. The save test opens a second Station on the same file to
 * check what was written.
 */
using System.Linq;
using System.Windows.Forms;
using Mam;
using Mam.Entity;
using Xunit;

namespace PatternStation.Tests
{
    public class PatternDesignViewTests
    {
        /// <summary>
        /// Before any pick, every level combo box lists an empty item first and then the entity
        /// names; the name box is empty, no steps are listed and buttonEdit is disabled.
        /// </summary>
        [Fact]
        public void OpensClearedWithTheServedEntitiesInEachLevel()
        {
            using (Station station = new Station())
            {
                foreach (string combo in new[] { "comboBoxLv0", "comboBoxLv1", "comboBoxLv2", "comboBoxLv3" })
                {
                    Assert.Equal(new object[] { "", "Program", "Segment", "Scene", "Shot" }, station.Find<ComboBox>(combo).Items.Cast<object>());
                }
                Assert.Equal("", station.Find<TextBox>("textBoxName").Text);
                Assert.Empty(station.Names("lstFlowItem"));
                Assert.False(station.Find<Button>("buttonEdit").Enabled);
            }
        }

        /// <summary>
        /// Picking News without clicking buttonEdit leaves the view read-only: the name box is
        /// read-only and buttonAdd is hidden.
        /// </summary>
        [Fact]
        public void ShowsAPatternReadOnly()
        {
            using (Station station = new Station())
            {
                station.Pick("News");

                Assert.Equal("News", station.Find<TextBox>("textBoxName").Text);
                Assert.True(station.Find<TextBox>("textBoxName").ReadOnly);
                Assert.Equal(new[] { "Ingest", "Transcode", "Audit", "End" }, station.Names("lstFlowItem"));
                // lstAllFlowItem holds the steps that can still be added, and for News that is
                // only Catalog.
                Assert.Equal(new[] { "Catalog" }, station.Names("lstAllFlowItem"));
                Assert.False(station.Find<Control>("buttonAdd").Visible);
                Assert.Equal("", station.Find<ComboBox>("comboBoxLv0").SelectedItem);
                Assert.True(station.Find<CheckBox>("checkBoxNeedPreviewEncode").Checked);
                Assert.True(station.Find<CheckBox>("checkBoxVideoHighBitRateEncode").Checked);
                Assert.False(station.Find<CheckBox>("checkBoxAudioHighBitRateEncode").Checked);
                // The encode panel's editors are found by the names the panel gives them, codec
                // and bitRate, and they show the values stored for News.
                Control videoPanel = station.Find<Control>("panelVideoEncodeSetting");
                Assert.Equal("MPEG-2", videoPanel.Controls.Find("codec", true).Single().Text);
                Assert.Equal(25000, ((NumericUpDown)videoPanel.Controls.Find("bitRate", true).Single()).Value);

                // Selecting a step shows only its own settings group: Transcode shows grpTransCode
                // and hides groupAudit, and selecting Ingest hides grpTransCode again.
                station.Select("lstFlowItem", "Transcode");
                Assert.True(station.Find<Control>("grpTransCode").Visible);
                Assert.False(station.Find<Control>("groupAudit").Visible);
                station.Select("lstFlowItem", "Ingest");
                Assert.False(station.Find<Control>("grpTransCode").Visible);
            }
        }

        /// <summary>
        /// Up and Down move the selected step by one place, and Remove returns it to
        /// lstAllFlowItem. The first and last entries stay where they are.
        /// </summary>
        [Fact]
        public void EditsTheStepsAndKeepsTheHeadAndEndInPlace()
        {
            using (Station station = new Station())
            {
                station.Pick("News");
                station.Click("buttonEdit");

                station.Select("lstAllFlowItem", "Catalog");
                // Catalog goes in before End rather than at the bottom of the list.
                station.Click("buttonAdd");
                Assert.Equal(new[] { "Ingest", "Transcode", "Audit", "Catalog", "End" }, station.Names("lstFlowItem"));
                station.Select("lstFlowItem", "Catalog");
                station.Click("buttonUp");
                Assert.Equal(new[] { "Ingest", "Transcode", "Catalog", "Audit", "End" }, station.Names("lstFlowItem"));
                station.Select("lstFlowItem", "Transcode");
                station.Click("buttonRemove");
                // Catalog has left lstAllFlowItem and the removed Transcode has taken its place.
                Assert.Equal(new[] { "Transcode" }, station.Names("lstAllFlowItem"));

                // Each of these clicks is expected to change nothing. Removing or moving Ingest
                // does nothing, and neither does moving Audit down past End or moving or removing
                // End, so the list reads Ingest, Catalog, Audit, End.
                station.Select("lstFlowItem", "Ingest");
                station.Click("buttonRemove");
                station.Click("buttonUp");
                station.Click("buttonDown");
                station.Select("lstFlowItem", "Audit");
                station.Click("buttonDown");
                station.Select("lstFlowItem", "End");
                station.Click("buttonUp");
                station.Click("buttonRemove");
                Assert.Equal(new[] { "Ingest", "Catalog", "Audit", "End" }, station.Names("lstFlowItem"));
                // The workflow holds no node for the End entry that the list shows.
                Assert.Equal(new[] { "Ingest", "Catalog", "Audit" }, station.View.Pattern.Workflow.Nodes.Select(node => node.Name));
            }
        }

        /// <summary>
        /// For the Audit step of Documentary, lstAuditHandle offers the steps before Audit, and a
        /// checked item marks an unpass branch target. At the start, Catalog is the only branch.
        /// </summary>
        [Fact]
        public void SetsTheAuditStepsUnpassBranchesFromTheStepsBeforeIt()
        {
            using (Station station = new Station())
            {
                station.Pick("Documentary");
                station.Click("buttonEdit");
                station.Select("lstFlowItem", "Audit");
                CheckedListBox unpassList = station.Find<CheckedListBox>("lstAuditHandle");
                IActionNode audit = station.View.Pattern.Workflow.Nodes.Single(node => node.NodeType == ActionNodeType.Audit);

                Assert.Equal(new[] { "Ingest", "Transcode", "Catalog" }, unpassList.Items.Cast<object>().Select(item => item.ToString()));
                Assert.Equal(ActionNodeType.Catalog, Assert.Single(audit.AuditExt.UnpassBranch));
                // After checking item 0 and unchecking item 2, the one branch left is
                // ActionNodeType.head, so the first item, shown as Ingest, stands for the head
                // node type.
                unpassList.SetItemChecked(0, true);
                unpassList.SetItemChecked(2, false);
                Assert.Equal(ActionNodeType.head, Assert.Single(audit.AuditExt.UnpassBranch));
                // The checkbox writes into the Audit node's AuditExt at once, with no save in
                // between.
                station.Find<CheckBox>("chkAuditorCanUpdate").Checked = false;
                Assert.False(audit.AuditExt.AuditorCanUpdate);
            }
        }

        /// <summary>
        /// In edit mode on News, the test turns off preview encoding and video high-bit-rate
        /// encoding, and turns on audio high-bit-rate encoding.
        /// </summary>
        [Fact]
        public void SetsPreviewAndHighBitRateEncoding()
        {
            using (Station station = new Station())
            {
                station.Pick("News");
                station.Click("buttonEdit");
                station.Select("lstFlowItem", "Transcode");

                station.Find<CheckBox>("checkBoxNeedPreviewEncode").Checked = false;
                station.Find<CheckBox>("checkBoxVideoHighBitRateEncode").Checked = false;
                station.Find<CheckBox>("checkBoxAudioHighBitRateEncode").Checked = true;
                Control audioPanel = station.Find<Control>("panelAudioEncodeSetting");
                // After these checks the audio panel is expected to be shown and the video panel
                // hidden.
                Assert.True(audioPanel.Visible);
                Assert.False(station.Find<Control>("panelVideoEncodeSetting").Visible);
                ((ComboBox)audioPanel.Controls.Find("codec", true).Single()).SelectedItem = "MP2";
                ((NumericUpDown)audioPanel.Controls.Find("bitRate", true).Single()).Value = 128;

                // With video high-bit-rate encoding off, the pattern reads back a null
                // VideoEncodeParam, while the audio values come from what was set in the panel.
                MamPattern pattern = station.View.Pattern;
                Assert.False(pattern.NeedPreviewEncode);
                Assert.Null(pattern.VideoEncodeParam);
                Assert.Equal("MP2", pattern.AudioEncodeParam.Codec);
                Assert.Equal(128, pattern.AudioEncodeParam.BitRate);
            }
        }

        /// <summary>
        /// Selecting Catalog shows grpCatalog, with one panel per level; the level 0 panel holds a
        /// read-only text box named Synopsis.
        /// </summary>
        [Fact]
        public void DrawsTheEntityOfEachLevelReadOnly()
        {
            using (Station station = new Station())
            {
                station.Pick("Documentary");
                station.Select("lstFlowItem", "Catalog");
                Assert.True(station.Find<Control>("grpCatalog").Visible);
                Assert.True(((TextBox)station.Find<Control>("panelLv0").Controls.Find("Synopsis", false).Single()).ReadOnly);

                // Even in edit mode, choosing Shot for level 3 draws one read-only text box per
                // field, named Camera, Timecode and Content, and sets ShotLayerEntityName.
                station.Click("buttonEdit");
                station.Find<ComboBox>("comboBoxLv3").SelectedItem = "Shot";
                TextBox[] editors = station.Find<Control>("panelLv3").Controls.OfType<TextBox>().ToArray();
                Assert.Equal(new[] { "Camera", "Timecode", "Content" }, editors.Select(editor => editor.Name));
                Assert.All(editors, editor => Assert.True(editor.ReadOnly));
                Assert.Equal("Shot", station.View.Pattern.ShotLayerEntityName);
            }
        }

        /// <summary>
        /// Removing the Catalog step disables the level combo boxes. It also clears the entity name
        /// of every level, although level 0 of Documentary showed an entity before.
        /// </summary>
        [Fact]
        public void SavesEveryLevelEmptyWithoutACatalogStep()
        {
            using (Station station = new Station())
            {
                station.Pick("Documentary");
                station.Click("buttonEdit");
                station.Select("lstFlowItem", "Catalog");
                station.Click("buttonRemove");

                Assert.False(station.Find<ComboBox>("comboBoxLv0").Enabled);
                MamPattern pattern = station.View.Pattern;
                // Enumerable.Range(0, 4) covers levels 0 to 3, which the server writes as program,
                // sequence, scene and shot.
                Assert.Equal(new[] { "", "", "", "" }, Enumerable.Range(0, 4).Select(pattern.GetEntityNameOfLevel));
            }
        }

        /// <summary>
        /// The test renames News, adds Catalog, picks Segment for level 1 and saves, and the save
        /// puts the view back to read-only.
        /// </summary>
        [Fact]
        public void SavesTheEditedPatternForTheNextStart()
        {
            using (Station station = new Station())
            {
                station.Pick("News");
                station.Click("buttonEdit");
                station.Find<TextBox>("textBoxName").Text = "Evening news";
                station.Select("lstAllFlowItem", "Catalog");
                station.Click("buttonAdd");
                station.Find<ComboBox>("comboBoxLv1").SelectedItem = "Segment";
                station.Click("buttonSave");
                Assert.True(station.View.ReadOnly);

                // The second Station opens the saved file itself, not a fresh copy. The picker
                // lists Evening news where News stood, ahead of Documentary, because SavePattern
                // replaces the pattern's element in place.
                using (Station restarted = new Station(station.DataFile))
                {
                    restarted.Pick("Evening news");
                    Assert.Equal(new[] { "Ingest", "Transcode", "Audit", "Catalog", "End" }, restarted.Names("lstFlowItem"));
                    Assert.Equal("Segment", restarted.Find<ComboBox>("comboBoxLv1").SelectedItem);
                    // The edit left the video codec alone, so it is still the MPEG-2 stored for
                    // News.
                    Assert.Equal("MPEG-2", restarted.View.Pattern.VideoEncodeParam.Codec);
                    Assert.Equal(new object[] { "Evening news", "Documentary" }, restarted.Find<ComboBox>("patternPicker").Items.Cast<object>());
                }
            }
        }
    }
}
