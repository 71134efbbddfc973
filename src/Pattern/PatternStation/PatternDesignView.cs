/*
 * Provides the editing screen for a MamPattern: a name box, a list of unused workflow steps, an
 * ordered list of the pattern's steps, and a detail area with audit, encode or catalog settings
 * for the selected step. The presenter is injected through Presenter. OnLoad fills the catalog
 * combos, attaches the encode setting panels, wires the event handlers and then calls OnViewReady.
 * ShowPattern copies a pattern into the controls, and reading Pattern copies the edited controls
 * back into that same object unless the view is read-only. After ShowPattern the step list ends
 * with an ActionNodeNone placeholder, which the move, add and save code keep last and never save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Mam;
using Mam.Entity;
using Mam.EntityTransfer;
using VSEncode.UILib;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using VTAction = Mam.Action;

namespace MamClient2.PatternStation
{
    /// <summary>
    /// Smart-part view whose edit state lives in its fields: _pattern is the object shown and
    /// written back, _readOnly gates adding, removing and write-back, and _selectedNode is the step
    /// whose audit settings the handlers change in place.
    /// </summary>
    [SmartPart]
    public class PatternDesignView : DevExpress.XtraEditors.XtraUserControl, IPatternDesignView
    {
        private MamPattern _pattern;
        private bool _readOnly;
        /// <summary>
        /// Created in OnLoad and null until then; the ReadOnly setter and
        /// RefreshControlStatesInEditMode dereference both panels, so neither may run before the
        /// control loads.
        /// </summary>
        private IEncodeParamSettingPanel _videoSettingPanel;
        private IEncodeParamSettingPanel _audioSettingPanel;
        /// <summary>
        /// First selected entry of lstFlowItem, or null; assigned only in
        /// lstFlowItem_SelectedIndexChanged.
        /// </summary>
        private IActionNode _selectedNode;
        /// <summary>
        /// Held busy while InitAuditHandleView refills auditUnpassList, so the ItemCheck events
        /// raised by that refill do not rewrite the node's UnpassBranch.
        /// </summary>
        private LongTimeUpdateOperation _manualOperation = new LongTimeUpdateOperation();
        private PatternDesignViewPresenter _presenter;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.TextEdit textBoxName;
        private DevExpress.XtraEditors.PanelControl panel5;
        private DevExpress.XtraEditors.PanelControl panel6;
        private DevExpress.XtraEditors.ListBoxControl lstAllFlowItem;
        private DevExpress.XtraEditors.ListBoxControl lstFlowItem;
        private DevExpress.XtraEditors.SimpleButton buttonRemove;
        private DevExpress.XtraEditors.SimpleButton buttonAdd;
        private DevExpress.XtraEditors.CheckEdit chkAuditorCanUpdate;
        private DevExpress.XtraEditors.SimpleButton buttonDown;
        private DevExpress.XtraEditors.SimpleButton buttonUp;
        private DevExpress.XtraEditors.GroupControl grpTransCode;
        private DevExpress.XtraEditors.CheckEdit checkBoxNeedPreviewEncode;
        private DevExpress.XtraEditors.CheckEdit checkBoxVideoHighBitRateEncode;
        private DevExpress.XtraEditors.PanelControl panelVideoEncodeSetting;
        private DevExpress.XtraEditors.PanelControl panelAudioEncodeSetting;
        private DevExpress.XtraEditors.CheckEdit checkBoxAudioHighBitRateEncode;
        private DevExpress.XtraEditors.GroupControl grpCatalog;
        private DevExpress.XtraTab.XtraTabControl tabControl1;
        private DevExpress.XtraTab.XtraTabPage tabPage0;
        private DevExpress.XtraEditors.PanelControl panelLv0;
        private DevExpress.XtraEditors.PanelControl panel1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxLv0;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraTab.XtraTabPage tabPage1;
        private DevExpress.XtraEditors.PanelControl panelLv1;
        private DevExpress.XtraEditors.PanelControl panel2;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxLv1;
        private DevExpress.XtraTab.XtraTabPage tabPage2;
        private DevExpress.XtraEditors.PanelControl panelLv2;
        private DevExpress.XtraEditors.PanelControl panel3;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxLv2;
        private DevExpress.XtraTab.XtraTabPage tabPage3;
        private DevExpress.XtraEditors.PanelControl panelLv3;
        private DevExpress.XtraEditors.PanelControl panel4;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxLv3;
        private DevExpress.XtraEditors.PanelControl panel8;
        private DevExpress.XtraEditors.PanelControl panel7;
        private DevExpress.XtraEditors.GroupControl groupAudit;
        private DevExpress.XtraEditors.PanelControl panel9;
        private DevExpress.XtraEditors.GroupControl grpWidgets;
        private DevExpress.XtraEditors.GroupControl grpWorkflow;
        private DevExpress.XtraEditors.CheckedListBoxControl auditUnpassList;

        /// <summary>
        /// CreateNew asks ObjectBuilder for a fresh presenter; the setter gives it this view.
        /// OnLoad and DisplayEntityLayout use _presenter, so it must be set before the control
        /// loads.
        /// </summary>
        [CreateNew]
        public PatternDesignViewPresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public PatternDesignView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Index 0 of each combo is a blank entry meaning no entity for that level;
            // PickEntityName returns an empty name for index 0 as well as for -1. All four combos
            // get the same entity names.
            this.comboBoxLv0.Properties.Items.Add(string.Empty);
            this.comboBoxLv1.Properties.Items.Add(string.Empty);
            this.comboBoxLv2.Properties.Items.Add(string.Empty);
            this.comboBoxLv3.Properties.Items.Add(string.Empty);
            foreach (string entityName in _presenter.Service.CatalogEntityNames)
            {
                this.comboBoxLv0.Properties.Items.Add(entityName);
                this.comboBoxLv1.Properties.Items.Add(entityName);
                this.comboBoxLv2.Properties.Items.Add(entityName);
                this.comboBoxLv3.Properties.Items.Add(entityName);
            }

            // The settings panels are created before InitEvent and OnViewReady, because the check
            // box handlers and the ReadOnly setter reach into them.
            _videoSettingPanel = EncodeParamSettingFactory.Instance.AttachNewPanelTo(panelVideoEncodeSetting);
            _videoSettingPanel.Mode = ContainerDisplayMode.Video;
            _audioSettingPanel = EncodeParamSettingFactory.Instance.AttachNewPanelTo(panelAudioEncodeSetting);
            _audioSettingPanel.Mode = ContainerDisplayMode.Audio;
            InitEvent();
            _presenter.OnViewReady();

            base.OnLoad(e);
        }

        private void InitEvent()
        {
            this.lstAllFlowItem.DoubleClick += new EventHandler(lstAllFlowItem_DoubleClick);
            this.lstAllFlowItem.SelectedIndexChanged += new EventHandler(lstAllFlowItem_SelectedIndexChanged);
            this.lstFlowItem.DoubleClick += new EventHandler(lstFlowItem_DoubleClick);
            this.lstFlowItem.SelectedIndexChanged += new EventHandler(lstFlowItem_SelectedIndexChanged);
            this.auditUnpassList.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(auditUnpassList_ItemCheck);
            this.chkAuditorCanUpdate.CheckedChanged += new EventHandler(chkAuditorCanUpdate_CheckedChanged);
            this.buttonRemove.Click += new EventHandler(buttonRemove_Click);
            this.buttonAdd.Click += new EventHandler(buttonAdd_Click);
            this.buttonUp.Click += new EventHandler(buttonUp_Click);
            this.buttonDown.Click += new EventHandler(buttonDown_Click);
            this.checkBoxAudioHighBitRateEncode.CheckedChanged += new EventHandler(checkBoxAudioHighBitRateEncode_CheckedChanged);
            this.checkBoxVideoHighBitRateEncode.CheckedChanged += new EventHandler(checkBoxVideoHighBitRateEncode_CheckedChanged);
            this.comboBoxLv0.SelectedIndexChanged += new EventHandler(comboBoxLv0_SelectedIndexChanged);
            this.comboBoxLv1.SelectedIndexChanged += new EventHandler(comboBoxLv1_SelectedIndexChanged);
            this.comboBoxLv2.SelectedIndexChanged += new EventHandler(comboBoxLv2_SelectedIndexChanged);
            this.comboBoxLv3.SelectedIndexChanged += new EventHandler(comboBoxLv3_SelectedIndexChanged);
        }

        /// <summary>
        /// Rebuilds the selected node's UnpassBranch from every checked entry, storing each entry's
        /// NodeType. Returns early while InitAuditHandleView is refilling the list, and does
        /// nothing when no step is selected or the step has no audit extension.
        /// </summary>
        private void auditUnpassList_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if (_manualOperation.IsBusy)
            {
                return;
            }

            if (_selectedNode != null && _selectedNode.AuditExt != null)
            {
                _selectedNode.AuditExt.UnpassBranch.Clear();

                foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in this.auditUnpassList.CheckedItems)
                {
                    IActionNode checkedNode = item.Value as IActionNode;
                    _selectedNode.AuditExt.UnpassBranch.Add(checkedNode.NodeType);
                }
            }
        }

        /// <summary>
        /// Toggling either high bitrate box runs RefreshControlStatesInEditMode, so the editors
        /// become writable and each settings panel's visibility follows its box.
        /// </summary>
        private void checkBoxAudioHighBitRateEncode_CheckedChanged(object sender, EventArgs e)
        {
            RefreshControlStatesInEditMode();
        }

        private void checkBoxVideoHighBitRateEncode_CheckedChanged(object sender, EventArgs e)
        {
            RefreshControlStatesInEditMode();
        }

        /// <summary>
        /// Takes a sorted snapshot of the selected positions, because MoveItem changes the
        /// selection while the callers loop.
        /// </summary>
        private List<int> PickSelectIndices()
        {
            List<int> indices = new List<int>();
            foreach (int i in this.lstFlowItem.SelectedIndices)
            {
                indices.Add(i);
            }
            indices.Sort();
            return indices;
        }

        /// <summary>
        /// Swaps the item at idx with the one at idx+offset. Index 0 and the last index, the
        /// placeholder, never move and are never a target. A swap onto another selected item is
        /// refused, so a selected block moves as one or not at all. Example with five items, 0 to
        /// 4: moving {2,3} down handles 3 first, whose target 4 is the placeholder, then 2, whose
        /// target 3 is still selected, so nothing moves.
        /// </summary>
        private void MoveItem(int idx, int offset)
        {
            if (idx == 0 || idx == this.lstFlowItem.Items.Count - 1)
            {
                return;
            }
            int destIdx = idx + offset;
            if (destIdx < 1 || destIdx >= this.lstFlowItem.Items.Count - 1)
            {
                return;
            }
            if (this.lstFlowItem.SelectedIndices.Contains(destIdx))
            {
                return;
            }
            object destObj = this.lstFlowItem.Items[destIdx];
            lstFlowItem.Items[destIdx] = this.lstFlowItem.Items[idx];
            this.lstFlowItem.Items[idx] = destObj;
            // Selection follows the moved item, which frees the old slot for the next index in the
            // caller's loop.
            this.lstFlowItem.SetSelected(destIdx, true);
            this.lstFlowItem.SetSelected(idx, false);
        }

        /// <summary>
        /// Catalog levels are editable only while the workflow contains an EnterSimpleCatalog step.
        /// For a read-only combo, PickEntityName returns an empty name, so saving without a catalog
        /// step clears all four levels.
        /// </summary>
        private void RefreshCatalogCombox()
        {
            bool hasCatalog = HasCatalog();
            comboBoxLv0.Properties.ReadOnly = !hasCatalog;
            comboBoxLv1.Properties.ReadOnly = !hasCatalog;
            comboBoxLv2.Properties.ReadOnly = !hasCatalog;
            comboBoxLv3.Properties.ReadOnly = !hasCatalog;
        }

        /// <summary>
        /// Moves the selected unused steps into the workflow, each just before the trailing
        /// placeholder, then re-checks whether the catalog levels apply.
        /// </summary>
        private void AddActionNode()
        {
            if (_readOnly)
            {
                return;
            }

            List<IActionNode> selectedNodes = PickSelectItems(this.lstAllFlowItem);
            MoveSelectedItems(selectedNodes, this.lstAllFlowItem, this.lstFlowItem, true);
            RefreshCatalogCombox();
        }

        /// <summary>
        /// Moves the selected workflow steps to the end of lstAllFlowItem, then re-checks whether
        /// the catalog levels apply.
        /// </summary>
        private void RemoveActionNode()
        {
            if (_readOnly)
            {
                return;
            }

            List<IActionNode> selectedNodes = PickSelectItems(lstFlowItem);
            MoveSelectedItems(selectedNodes, this.lstFlowItem, this.lstAllFlowItem, false);
            RefreshCatalogCombox();
        }

        /// <summary>
        /// Lists the workflow steps above currentNode, stopping at the first entry with the same
        /// NodeType, and checks those whose NodeType is in UnpassBranch. Example: for [head, A,
        /// B(audit), C, None] with B selected, only head and A appear. Needs currentNode.AuditExt
        /// to be non-null, which the caller checks.
        /// </summary>
        private void InitAuditHandleView(IActionNode currentNode)
        {
            using (_manualOperation.Run())
            {
                this.auditUnpassList.Items.Clear();
                this.chkAuditorCanUpdate.Checked = currentNode.AuditExt.AuditorCanUpdate;
                foreach (IActionNode node in this.lstFlowItem.Items)
                {
                    if (node.NodeType == currentNode.NodeType) // abort adding
                    {
                        break;
                    }
                    this.auditUnpassList.Items.Add(node, currentNode.AuditExt.UnpassBranch.Contains(node.NodeType));
                }
            }
        }

        /// <summary>
        /// Head and ActionNodeNone entries are skipped, so they never change lists. With
        /// keepLastInDest, each node goes in before des's last item. Example: destination [head, A,
        /// None] plus B gives [head, A, B, None].
        /// </summary>
        private void MoveSelectedItems(List<IActionNode> srcItems, ListBoxControl src, ListBoxControl des, bool keepLastInDest)
        {
            foreach (IActionNode node in srcItems)
            {
                if (node.NodeType != ActionNodeType.head && node.NodeType != ActionNodeType.None)
                {
                    if (keepLastInDest)
                    {
                        des.Items.Insert(des.Items.Count - 1, node);
                    }
                    else
                    {
                        des.Items.Add(node);
                    }
                    src.Items.Remove(node);
                }
            }
        }

        private void RemoveAuditExtension(IActionNode removedNode)
        {
            foreach (IActionNode node in this.lstFlowItem.Items)
            {
                if (node.AuditExt.UnpassBranch.Contains(removedNode.NodeType))
                {
                    node.AuditExt.UnpassBranch.Remove(removedNode.NodeType);
                }
            }
        }

        private List<IActionNode> PickSelectItems(ListBoxControl src)
        {
            List<IActionNode> result = new List<IActionNode>();
            foreach (IActionNode node in src.SelectedItems)
            {
                result.Add(node);
            }
            return result;
        }

        private bool HasCatalog()
        {
            foreach (IActionNode node in this.lstFlowItem.Items)
            {
                if (node.Action == VTAction.EnterSimpleCatalog)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Makes every editor writable, except the catalog combos, which follow
        /// RefreshCatalogCombox. Each encode settings panel is shown only while its high bitrate
        /// box is checked.
        /// </summary>
        private void RefreshControlStatesInEditMode()
        {
            this.textBoxName.Properties.ReadOnly = false;

            RefreshCatalogCombox();

            this.auditUnpassList.Enabled = true;
            this.chkAuditorCanUpdate.Properties.ReadOnly = false;
            this.checkBoxNeedPreviewEncode.Properties.ReadOnly = false;
            this.checkBoxVideoHighBitRateEncode.Properties.ReadOnly = false;
            this.checkBoxAudioHighBitRateEncode.Properties.ReadOnly = false;

            this._videoSettingPanel.Readonly = false;
            this.panelVideoEncodeSetting.Visible = this.checkBoxVideoHighBitRateEncode.Checked;
            this._audioSettingPanel.Readonly = false;
            this.panelAudioEncodeSetting.Visible = this.checkBoxAudioHighBitRateEncode.Checked;
        }

        /// <summary>
        /// Setting true locks every editor and hides the unused-step list and the add/remove
        /// buttons. The detail groups are hidden only when no step is selected, so a selected
        /// step's settings stay visible but locked. Setting false unlocks through
        /// RefreshControlStatesInEditMode and shows the list and buttons again. The flag also gates
        /// adding, removing, button enabling and write-back in Pattern.
        /// </summary>
        bool IPatternDesignView.ReadOnly
        {
            get
            {
                return _readOnly;
            }
            set
            {
                _readOnly = value;
                if (_readOnly)
                {
                    this.textBoxName.Properties.ReadOnly = _readOnly;
                    this.auditUnpassList.Enabled = !_readOnly;
                    this.comboBoxLv0.Properties.ReadOnly = _readOnly;
                    this.comboBoxLv1.Properties.ReadOnly = _readOnly;
                    this.comboBoxLv2.Properties.ReadOnly = _readOnly;
                    this.comboBoxLv3.Properties.ReadOnly = _readOnly;
                    this.checkBoxNeedPreviewEncode.Properties.ReadOnly = _readOnly;
                    this.checkBoxVideoHighBitRateEncode.Properties.ReadOnly = _readOnly;
                    this.checkBoxAudioHighBitRateEncode.Properties.ReadOnly = _readOnly;
                    this._videoSettingPanel.Readonly = true;
                    this._audioSettingPanel.Readonly = true;
                    this.chkAuditorCanUpdate.Properties.ReadOnly = _readOnly;
                    if (this.lstFlowItem.SelectedIndex < 0)
                    {
                        this.groupAudit.Visible = false;
                        this.grpCatalog.Visible = false;
                        this.grpTransCode.Visible = false;
                    }
                    this.grpWidgets.Visible = false;
                    panel7.Visible = false;
                }
                else
                {
                    RefreshControlStatesInEditMode();
                    this.grpWidgets.Visible = true;
                    panel7.Visible = true;
                }
            }
        }

        /// <summary>
        /// Empties every list and combo, restores the default check states (preview on, high
        /// bitrate off) and hides all groups. ReadOnly is set last, through the interface because
        /// it is implemented explicitly, since changing the high bitrate boxes above can run
        /// RefreshControlStatesInEditMode and unlock the editors. Afterwards _pattern is null and
        /// Pattern returns null.
        /// </summary>
        void IPatternDesignView.Clear()
        {
            _pattern = null;
            this.textBoxName.Text = string.Empty;
            this.lstAllFlowItem.Items.Clear();
            this.lstFlowItem.Items.Clear();
            this.auditUnpassList.Items.Clear();
            this.comboBoxLv0.SelectedIndex = -1;
            this.comboBoxLv1.SelectedIndex = -1;
            this.comboBoxLv2.SelectedIndex = -1;
            this.comboBoxLv3.SelectedIndex = -1;
            this.checkBoxNeedPreviewEncode.Checked = true;
            this.checkBoxVideoHighBitRateEncode.Checked = false;
            this.checkBoxAudioHighBitRateEncode.Checked = false;
            this.panelVideoEncodeSetting.Visible = false;
            this.panelAudioEncodeSetting.Visible = false;
            this.grpCatalog.Visible = false;
            this.grpTransCode.Visible = false;
            this.groupAudit.Visible = false;
            this.grpWidgets.Visible = false;
            this.panel7.Visible = false;

            (this as IPatternDesignView).ReadOnly = true;
        }

        /// <summary>
        /// Fills lstAllFlowItem with each factory-made step whose Name is not in the pattern's
        /// workflow, and lstFlowItem with the workflow nodes in order. Each combo selects the
        /// entity name of its level, 0 to 3. The ReadOnly state is not changed here.
        /// </summary>
        void IPatternDesignView.ShowPattern(MamPattern pattern)
        {
            _pattern = pattern;
            this.textBoxName.Text = _pattern.Name;

            this.lstAllFlowItem.Items.Clear();
            this.lstFlowItem.Items.Clear();
            this.auditUnpassList.Items.Clear();

            List<IActionNode> allActionNodeList = WorkflowWidgetFactory.Instance.CreateActionNodeList();
            foreach (IActionNode node in allActionNodeList)
            {
                if (!ContainActioinNode(node))
                {
                    this.lstAllFlowItem.Items.Add(node);
                }
            }

            foreach (IActionNode node in _pattern.Workflow.Nodes)
            {
                this.lstFlowItem.Items.Add(node);
            }

            // The placeholder that MoveItem, MoveSelectedItems and the Pattern getter expect in
            // last place.
            this.lstFlowItem.Items.Add(new ActionNodeNone());

            this.comboBoxLv0.SelectedItem = _pattern.GetEntityNameOfLevel(0);
            this.comboBoxLv1.SelectedItem = _pattern.GetEntityNameOfLevel(1);
            this.comboBoxLv2.SelectedItem = _pattern.GetEntityNameOfLevel(2);
            this.comboBoxLv3.SelectedItem = _pattern.GetEntityNameOfLevel(3);

            this.checkBoxNeedPreviewEncode.Checked = _pattern.NeedPreviewEncode;
            // A non-null param checks its box. A change here runs RefreshControlStatesInEditMode,
            // so editors locked earlier become writable until ReadOnly is set again.
            this.checkBoxVideoHighBitRateEncode.Checked = _pattern.VideoEncodeParam != null;
            this.checkBoxAudioHighBitRateEncode.Checked = _pattern.AudioEncodeParam != null;
            // A param is pushed only when present. When it is absent, the panel keeps its previous
            // content, which the Pattern getter ignores while the box is unchecked.
            if (_pattern.VideoEncodeParam != null)
            {
                _videoSettingPanel.Param = _pattern.VideoEncodeParam;
            }
            if (_pattern.AudioEncodeParam != null)
            {
                _audioSettingPanel.Param = _pattern.AudioEncodeParam;
            }

        }

        /// <summary>
        /// When editable, writes the name, the step order without the placeholder, the four level
        /// entity names, the preview flag and the encode params back into the same _pattern,
        /// rebuilding Workflow.Nodes on every read. When read-only, returns _pattern untouched.
        /// </summary>
        MamPattern IPatternDesignView.Pattern
        {
            get
            {
                if (!_readOnly)
                {
                    _pattern.Name = this.textBoxName.Text;
                    _pattern.Workflow.Nodes.Clear();
                    foreach (IActionNode node in this.lstFlowItem.Items)
                    {
                        if (node.NodeType != ActionNodeType.None)
                        {
                            _pattern.Workflow.Nodes.Add(node);
                        }
                    }

                    this._pattern.ProgramLayerEntityName = PickEntityName(comboBoxLv0);
                    this._pattern.SequenceLayerEntityName = PickEntityName(comboBoxLv1);
                    this._pattern.SceneLayerEntityName = PickEntityName(comboBoxLv2);
                    this._pattern.ShotLayerEntityName = PickEntityName(comboBoxLv3);

                    this._pattern.NeedPreviewEncode = this.checkBoxNeedPreviewEncode.Checked;
                    this._pattern.VideoEncodeParam = this.checkBoxVideoHighBitRateEncode.Checked ? this._videoSettingPanel.Param : null;
                    this._pattern.AudioEncodeParam = this.checkBoxAudioHighBitRateEncode.Checked ? this._audioSettingPanel.Param : null;
                }

                return _pattern;
            }
        }

        /// <summary>
        /// Matches by Name, so a factory node counts as present when any workflow node has the same
        /// Name.
        /// </summary>
        private bool ContainActioinNode(IActionNode actionNode)
        {
            foreach (IActionNode node in _pattern.Workflow.Nodes)
            {
                if (node.Name == actionNode.Name)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns empty for no selection, for the blank entry at index 0 and for a read-only
        /// combo. Otherwise returns the combo text, which the DisableTextEditor style limits to the
        /// listed names.
        /// </summary>
        private string PickEntityName(ComboBoxEdit combo)
        {
            if (combo.SelectedIndex <= 0)
            {
                return string.Empty;
            }

            if (combo.Properties.ReadOnly)
            {
                return string.Empty;
            }

            return combo.Text;
        }

        /// <summary>
        /// Replaces the panel's content with a read-only preview drawn from the presenter's
        /// description and layout for the entity. A blank name leaves the panel empty.
        /// </summary>
        private void DisplayEntityLayout(string entityName, Control panel)
        {
            panel.Controls.Clear();
            if (!string.IsNullOrEmpty(entityName))
            {
                IEntityDataPanel normalDataPanel = new Mam.EntityTransfer.Layout.Windows.WinEntityDataPanel(panel);
                IEntityDesc entityDesc = _presenter.GetEntityDesc(entityName);
                IEntityLayout entityLayout = _presenter.GetEntityLayout(entityName);
                normalDataPanel.Draw(entityDesc, entityLayout);
                normalDataPanel.ReadyOnly = true;
            }
        }

        /// <summary>
        /// Enabled only when something is selected and the view is editable.
        /// </summary>
        private void lstAllFlowItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.buttonAdd.Enabled = this.lstAllFlowItem.SelectedIndices.Count > 0 && !_readOnly;
        }

        /// <summary>
        /// Descending order moves the lowest selected item first so the next one finds its target
        /// free. Example with six items: {2,3} moves 3 to 4, then 2 to 3.
        /// </summary>
        private void buttonDown_Click(object sender, EventArgs e)
        {
            List<int> indices = PickSelectIndices();
            indices.Reverse();
            foreach (int idx in indices)
            {
                MoveItem(idx, 1);
            }
        }

        /// <summary>
        /// Ascending order, topmost first, for the same reason as moving down.
        /// </summary>
        private void buttonUp_Click(object sender, EventArgs e)
        {
            List<int> indices = PickSelectIndices();
            foreach (int idx in indices)
            {
                MoveItem(idx, -1);
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            AddActionNode();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            RemoveActionNode();
        }

        private void lstFlowItem_DoubleClick(object sender, EventArgs e)
        {
            RemoveActionNode();
        }

        private void lstAllFlowItem_DoubleClick(object sender, EventArgs e)
        {
            AddActionNode();
        }

        /// <summary>
        /// Also runs when InitAuditHandleView sets the box, which writes back the value it just
        /// read from the same node.
        /// </summary>
        private void chkAuditorCanUpdate_CheckedChanged(object sender, EventArgs e)
        {
            if (_selectedNode != null && _selectedNode.AuditExt != null)
            {
                _selectedNode.AuditExt.AuditorCanUpdate = chkAuditorCanUpdate.Checked;
            }
        }

        /// <summary>
        /// Tracks the first selected step, enables remove and move only for a selection in edit
        /// mode, and shows at most one detail group, docked to fill. An audit extension takes
        /// precedence over Action, so a step that has one shows the audit group whatever its
        /// Action.
        /// </summary>
        private void lstFlowItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstFlowItem.SelectedItems.Count <= 0)
            {
                this._selectedNode = null;
            }
            else
            {
                this._selectedNode = lstFlowItem.SelectedItems[0] as IActionNode;
            }

            this.buttonRemove.Enabled = this.lstFlowItem.SelectedIndices.Count > 0 && !_readOnly;
            this.buttonUp.Enabled = this.lstFlowItem.SelectedIndices.Count > 0 && !_readOnly;
            this.buttonDown.Enabled = this.lstFlowItem.SelectedIndices.Count > 0 && !_readOnly;

            if (this._selectedNode != null)
            {

                if (this._selectedNode.AuditExt != null)
                {
                    this.groupAudit.Dock = DockStyle.Fill;
                    this.groupAudit.Visible = true;

                    this.grpTransCode.Visible = false;
                    this.grpCatalog.Visible = false;
                    InitAuditHandleView(this._selectedNode);
                }
                else if (this._selectedNode.Action == VTAction.TranscodeMedia)
                {
                    this.grpTransCode.Dock = DockStyle.Fill;
                    this.groupAudit.Visible = false;

                    this.grpTransCode.Visible = true;
                    this.grpCatalog.Visible = false;
                }
                else if (this._selectedNode.Action == VTAction.EnterSimpleCatalog)
                {
                    this.grpCatalog.Dock = DockStyle.Fill;
                    this.groupAudit.Visible = false;

                    this.grpTransCode.Visible = false;
                    this.grpCatalog.Visible = true;
                }
                else
                {
                    this.grpCatalog.Visible = false;
                    this.grpTransCode.Visible = false;
                    this.groupAudit.Visible = false;
                }
            }
            else
            {
                this.groupAudit.Visible = false;

                this.grpTransCode.Visible = false;
                this.grpCatalog.Visible = false;
            }
        }

        private void comboBoxLv0_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The blank entry trims to an empty string, which clears the preview panel.
            this.DisplayEntityLayout(this.comboBoxLv0.Text.Trim(), this.panelLv0);
        }

        private void comboBoxLv1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.DisplayEntityLayout(this.comboBoxLv1.Text.Trim(), this.panelLv1);
        }

        private void comboBoxLv2_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.DisplayEntityLayout(this.comboBoxLv2.Text.Trim(), this.panelLv2);
        }

        private void comboBoxLv3_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.DisplayEntityLayout(this.comboBoxLv3.Text.Trim(), this.panelLv3);
        }

        /// <summary>
        /// Disposing the view also disposes its presenter and its designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null)
                {
                    _presenter.Dispose();
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: panel5 holds the name row at the top, and panel6 fills the rest. In
        /// panel6, the unused-step list, the add/remove buttons, the workflow list and the up/down
        /// buttons dock left, and the audit, encode and catalog groups dock top. The add, remove
        /// and move buttons start disabled until a selection enables them. Both step lists allow
        /// extended multi-selection, and the combos use DisableTextEditor so only listed names can
        /// be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.textBoxName = new DevExpress.XtraEditors.TextEdit();
            this.grpCatalog = new DevExpress.XtraEditors.GroupControl();
            this.tabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabPage0 = new DevExpress.XtraTab.XtraTabPage();
            this.panelLv0 = new DevExpress.XtraEditors.PanelControl();
            this.panel1 = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxLv0 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.tabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.panelLv1 = new DevExpress.XtraEditors.PanelControl();
            this.panel2 = new DevExpress.XtraEditors.PanelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxLv1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.panelLv2 = new DevExpress.XtraEditors.PanelControl();
            this.panel3 = new DevExpress.XtraEditors.PanelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxLv2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.panelLv3 = new DevExpress.XtraEditors.PanelControl();
            this.panel4 = new DevExpress.XtraEditors.PanelControl();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxLv3 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.grpTransCode = new DevExpress.XtraEditors.GroupControl();
            this.checkBoxNeedPreviewEncode = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxVideoHighBitRateEncode = new DevExpress.XtraEditors.CheckEdit();
            this.panelVideoEncodeSetting = new DevExpress.XtraEditors.PanelControl();
            this.panelAudioEncodeSetting = new DevExpress.XtraEditors.PanelControl();
            this.checkBoxAudioHighBitRateEncode = new DevExpress.XtraEditors.CheckEdit();
            this.chkAuditorCanUpdate = new DevExpress.XtraEditors.CheckEdit();
            this.buttonDown = new DevExpress.XtraEditors.SimpleButton();
            this.buttonUp = new DevExpress.XtraEditors.SimpleButton();
            this.lstFlowItem = new DevExpress.XtraEditors.ListBoxControl();
            this.buttonRemove = new DevExpress.XtraEditors.SimpleButton();
            this.buttonAdd = new DevExpress.XtraEditors.SimpleButton();
            this.lstAllFlowItem = new DevExpress.XtraEditors.ListBoxControl();
            this.panel5 = new DevExpress.XtraEditors.PanelControl();
            this.panel6 = new DevExpress.XtraEditors.PanelControl();
            this.groupAudit = new DevExpress.XtraEditors.GroupControl();
            this.auditUnpassList = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.panel9 = new DevExpress.XtraEditors.PanelControl();
            this.panel8 = new DevExpress.XtraEditors.PanelControl();
            this.grpWorkflow = new DevExpress.XtraEditors.GroupControl();
            this.panel7 = new DevExpress.XtraEditors.PanelControl();
            this.grpWidgets = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCatalog)).BeginInit();
            this.grpCatalog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelLv0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLv0.Properties)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelLv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLv1.Properties)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelLv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLv2.Properties)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelLv3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel4)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLv3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTransCode)).BeginInit();
            this.grpTransCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxNeedPreviewEncode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxVideoHighBitRateEncode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelVideoEncodeSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAudioEncodeSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAudioHighBitRateEncode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAuditorCanUpdate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFlowItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAllFlowItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel5)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel6)).BeginInit();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupAudit)).BeginInit();
            this.groupAudit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.auditUnpassList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel9)).BeginInit();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel8)).BeginInit();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpWorkflow)).BeginInit();
            this.grpWorkflow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel7)).BeginInit();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpWidgets)).BeginInit();
            this.grpWidgets.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(11, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = MamClient2.PatternStation.Properties.Resources.PatternName;
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(66, 11);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(263, 21);
            this.textBoxName.TabIndex = 1;
            // 
            // grpCatalog
            // 
            this.grpCatalog.Controls.Add(this.tabControl1);
            this.grpCatalog.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpCatalog.Location = new System.Drawing.Point(374, 598);
            this.grpCatalog.Name = "grpCatalog";
            this.grpCatalog.Size = new System.Drawing.Size(715, 226);
            this.grpCatalog.TabIndex = 11;
            this.grpCatalog.Text = MamClient2.PatternStation.Properties.Resources.Catalog;
            this.grpCatalog.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(2, 21);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabPage = this.tabPage0;
            this.tabControl1.Size = new System.Drawing.Size(711, 203);
            this.tabControl1.TabIndex = 11;
            this.tabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPage0,
            this.tabPage1,
            this.tabPage2,
            this.tabPage3});
            // 
            // tabPage0
            // 
            this.tabPage0.Controls.Add(this.panelLv0);
            this.tabPage0.Controls.Add(this.panel1);
            this.tabPage0.Name = "tabPage0";
            this.tabPage0.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage0.Size = new System.Drawing.Size(702, 171);
            this.tabPage0.Text = MamClient2.PatternStation.Properties.Resources.ProgramLv;
            // 
            // panelLv0
            // 
            this.panelLv0.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.panelLv0.Appearance.Options.UseBackColor = true;
            this.panelLv0.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLv0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLv0.Location = new System.Drawing.Point(3, 35);
            this.panelLv0.Name = "panelLv0";
            this.panelLv0.Size = new System.Drawing.Size(696, 133);
            this.panelLv0.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.comboBoxLv0);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(696, 32);
            this.panel1.TabIndex = 0;
            // 
            // comboBoxLv0
            // 
            this.comboBoxLv0.Location = new System.Drawing.Point(66, 5);
            this.comboBoxLv0.Name = "comboBoxLv0";
            this.comboBoxLv0.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxLv0.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxLv0.Size = new System.Drawing.Size(241, 21);
            this.comboBoxLv0.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 14);
            this.label2.TabIndex = 5;
            this.label2.Text = MamClient2.PatternStation.Properties.Resources.CatalogItem;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panelLv1);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(702, 171);
            this.tabPage1.Text = MamClient2.PatternStation.Properties.Resources.SegmentLv;
            // 
            // panelLv1
            // 
            this.panelLv1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLv1.Location = new System.Drawing.Point(3, 35);
            this.panelLv1.Name = "panelLv1";
            this.panelLv1.Size = new System.Drawing.Size(696, 133);
            this.panelLv1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.comboBoxLv1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(696, 32);
            this.panel2.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(9, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 14);
            this.label3.TabIndex = 5;
            this.label3.Text = MamClient2.PatternStation.Properties.Resources.CatalogItem;
            // 
            // comboBoxLv1
            // 
            this.comboBoxLv1.Location = new System.Drawing.Point(66, 5);
            this.comboBoxLv1.Name = "comboBoxLv1";
            this.comboBoxLv1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxLv1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxLv1.Size = new System.Drawing.Size(241, 21);
            this.comboBoxLv1.TabIndex = 6;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panelLv2);
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(702, 171);
            this.tabPage2.Text = MamClient2.PatternStation.Properties.Resources.SceneLv;
            // 
            // panelLv2
            // 
            this.panelLv2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLv2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLv2.Location = new System.Drawing.Point(0, 35);
            this.panelLv2.Name = "panelLv2";
            this.panelLv2.Size = new System.Drawing.Size(702, 136);
            this.panelLv2.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.comboBoxLv2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(702, 35);
            this.panel3.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 14);
            this.label4.TabIndex = 5;
            this.label4.Text = MamClient2.PatternStation.Properties.Resources.CatalogItem;
            // 
            // comboBoxLv2
            // 
            this.comboBoxLv2.Location = new System.Drawing.Point(71, 7);
            this.comboBoxLv2.Name = "comboBoxLv2";
            this.comboBoxLv2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxLv2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxLv2.Size = new System.Drawing.Size(239, 21);
            this.comboBoxLv2.TabIndex = 6;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panelLv3);
            this.tabPage3.Controls.Add(this.panel4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(702, 171);
            this.tabPage3.Text = MamClient2.PatternStation.Properties.Resources.ShotLv;
            // 
            // panelLv3
            // 
            this.panelLv3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLv3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLv3.Location = new System.Drawing.Point(0, 35);
            this.panelLv3.Name = "panelLv3";
            this.panelLv3.Size = new System.Drawing.Size(702, 136);
            this.panelLv3.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.comboBoxLv3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(702, 35);
            this.panel4.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 14);
            this.label5.TabIndex = 5;
            this.label5.Text = MamClient2.PatternStation.Properties.Resources.CatalogItem;
            // 
            // comboBoxLv3
            // 
            this.comboBoxLv3.Location = new System.Drawing.Point(71, 7);
            this.comboBoxLv3.Name = "comboBoxLv3";
            this.comboBoxLv3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxLv3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxLv3.Size = new System.Drawing.Size(239, 21);
            this.comboBoxLv3.TabIndex = 6;
            // 
            // grpTransCode
            // 
            this.grpTransCode.Controls.Add(this.checkBoxNeedPreviewEncode);
            this.grpTransCode.Controls.Add(this.checkBoxVideoHighBitRateEncode);
            this.grpTransCode.Controls.Add(this.panelVideoEncodeSetting);
            this.grpTransCode.Controls.Add(this.panelAudioEncodeSetting);
            this.grpTransCode.Controls.Add(this.checkBoxAudioHighBitRateEncode);
            this.grpTransCode.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpTransCode.Location = new System.Drawing.Point(374, 218);
            this.grpTransCode.Name = "grpTransCode";
            this.grpTransCode.Size = new System.Drawing.Size(715, 380);
            this.grpTransCode.TabIndex = 10;
            this.grpTransCode.Text = MamClient2.PatternStation.Properties.Resources.Encode;
            this.grpTransCode.Visible = false;
            // 
            // checkBoxNeedPreviewEncode
            // 
            this.checkBoxNeedPreviewEncode.Location = new System.Drawing.Point(6, 22);
            this.checkBoxNeedPreviewEncode.Name = "checkBoxNeedPreviewEncode";
            this.checkBoxNeedPreviewEncode.Properties.Caption = MamClient2.PatternStation.Properties.Resources.PreviewEncode;
            this.checkBoxNeedPreviewEncode.Size = new System.Drawing.Size(72, 19);
            this.checkBoxNeedPreviewEncode.TabIndex = 10;
            // 
            // checkBoxVideoHighBitRateEncode
            // 
            this.checkBoxVideoHighBitRateEncode.Location = new System.Drawing.Point(6, 44);
            this.checkBoxVideoHighBitRateEncode.Name = "checkBoxVideoHighBitRateEncode";
            this.checkBoxVideoHighBitRateEncode.Properties.Caption = MamClient2.PatternStation.Properties.Resources.HighBitrateEncode;
            this.checkBoxVideoHighBitRateEncode.Size = new System.Drawing.Size(96, 19);
            this.checkBoxVideoHighBitRateEncode.TabIndex = 12;
            // 
            // panelVideoEncodeSetting
            // 
            this.panelVideoEncodeSetting.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelVideoEncodeSetting.Location = new System.Drawing.Point(6, 66);
            this.panelVideoEncodeSetting.Name = "panelVideoEncodeSetting";
            this.panelVideoEncodeSetting.Size = new System.Drawing.Size(228, 308);
            this.panelVideoEncodeSetting.TabIndex = 13;
            // 
            // panelAudioEncodeSetting
            // 
            this.panelAudioEncodeSetting.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelAudioEncodeSetting.Location = new System.Drawing.Point(251, 66);
            this.panelAudioEncodeSetting.Name = "panelAudioEncodeSetting";
            this.panelAudioEncodeSetting.Size = new System.Drawing.Size(218, 308);
            this.panelAudioEncodeSetting.TabIndex = 14;
            // 
            // checkBoxAudioHighBitRateEncode
            // 
            this.checkBoxAudioHighBitRateEncode.Location = new System.Drawing.Point(251, 44);
            this.checkBoxAudioHighBitRateEncode.Name = "checkBoxAudioHighBitRateEncode";
            this.checkBoxAudioHighBitRateEncode.Properties.Caption = MamClient2.PatternStation.Properties.Resources.AudioStoreEncode;
            this.checkBoxAudioHighBitRateEncode.Size = new System.Drawing.Size(96, 19);
            this.checkBoxAudioHighBitRateEncode.TabIndex = 11;
            // 
            // chkAuditorCanUpdate
            // 
            this.chkAuditorCanUpdate.Location = new System.Drawing.Point(14, 5);
            this.chkAuditorCanUpdate.Name = "chkAuditorCanUpdate";
            this.chkAuditorCanUpdate.Properties.Caption = MamClient2.PatternStation.Properties.Resources.AuditorCanModify;
            this.chkAuditorCanUpdate.Size = new System.Drawing.Size(96, 19);
            this.chkAuditorCanUpdate.TabIndex = 0;
            // 
            // buttonDown
            // 
            this.buttonDown.Enabled = false;
            this.buttonDown.Location = new System.Drawing.Point(6, 72);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(39, 25);
            this.buttonDown.TabIndex = 7;
            this.buttonDown.Text = MamClient2.PatternStation.Properties.Resources.MoveDown;
            // 
            // buttonUp
            // 
            this.buttonUp.Enabled = false;
            this.buttonUp.Location = new System.Drawing.Point(6, 43);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(39, 25);
            this.buttonUp.TabIndex = 6;
            this.buttonUp.Text = MamClient2.PatternStation.Properties.Resources.MoveUp;
            // 
            // lstFlowItem
            // 
            this.lstFlowItem.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstFlowItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstFlowItem.ItemHeight = 12;
            this.lstFlowItem.Location = new System.Drawing.Point(2, 21);
            this.lstFlowItem.Name = "lstFlowItem";
            this.lstFlowItem.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstFlowItem.Size = new System.Drawing.Size(134, 673);
            this.lstFlowItem.TabIndex = 2;
            // 
            // buttonRemove
            // 
            this.buttonRemove.Enabled = false;
            this.buttonRemove.Location = new System.Drawing.Point(8, 72);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(37, 25);
            this.buttonRemove.TabIndex = 5;
            this.buttonRemove.Text = "<=";
            // 
            // buttonAdd
            // 
            this.buttonAdd.Enabled = false;
            this.buttonAdd.Location = new System.Drawing.Point(8, 43);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(37, 25);
            this.buttonAdd.TabIndex = 4;
            this.buttonAdd.Text = "=>";
            // 
            // lstAllFlowItem
            // 
            this.lstAllFlowItem.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstAllFlowItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstAllFlowItem.ItemHeight = 12;
            this.lstAllFlowItem.Location = new System.Drawing.Point(2, 21);
            this.lstAllFlowItem.Name = "lstAllFlowItem";
            this.lstAllFlowItem.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstAllFlowItem.Size = new System.Drawing.Size(128, 673);
            this.lstAllFlowItem.TabIndex = 7;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel5.Controls.Add(this.textBoxName);
            this.panel5.Controls.Add(this.label1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1089, 36);
            this.panel5.TabIndex = 12;
            // 
            // panel6
            // 
            this.panel6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel6.Controls.Add(this.grpCatalog);
            this.panel6.Controls.Add(this.grpTransCode);
            this.panel6.Controls.Add(this.groupAudit);
            this.panel6.Controls.Add(this.panel8);
            this.panel6.Controls.Add(this.grpWorkflow);
            this.panel6.Controls.Add(this.panel7);
            this.panel6.Controls.Add(this.grpWidgets);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 36);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1089, 696);
            this.panel6.TabIndex = 13;
            // 
            // groupAudit
            // 
            this.groupAudit.Controls.Add(this.auditUnpassList);
            this.groupAudit.Controls.Add(this.panel9);
            this.groupAudit.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupAudit.Location = new System.Drawing.Point(374, 0);
            this.groupAudit.Name = "groupAudit";
            this.groupAudit.Size = new System.Drawing.Size(715, 218);
            this.groupAudit.TabIndex = 15;
            this.groupAudit.Text = MamClient2.PatternStation.Properties.Resources.AuditSetting;
            // 
            // auditUnpassList
            // 
            this.auditUnpassList.CheckOnClick = true;
            this.auditUnpassList.Dock = System.Windows.Forms.DockStyle.Left;
            this.auditUnpassList.Location = new System.Drawing.Point(2, 46);
            this.auditUnpassList.Name = "lstAuditHandle";
            this.auditUnpassList.Size = new System.Drawing.Size(196, 170);
            this.auditUnpassList.TabIndex = 3;
            // 
            // panel9
            // 
            this.panel9.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel9.Controls.Add(this.chkAuditorCanUpdate);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(2, 21);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(711, 25);
            this.panel9.TabIndex = 2;
            // 
            // panel8
            // 
            this.panel8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel8.Controls.Add(this.buttonUp);
            this.panel8.Controls.Add(this.buttonDown);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(322, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(52, 696);
            this.panel8.TabIndex = 13;
            // 
            // grpWorkflow
            // 
            this.grpWorkflow.Controls.Add(this.lstFlowItem);
            this.grpWorkflow.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpWorkflow.Location = new System.Drawing.Point(184, 0);
            this.grpWorkflow.Name = "grpWorkflow";
            this.grpWorkflow.Size = new System.Drawing.Size(138, 696);
            this.grpWorkflow.TabIndex = 17;
            this.grpWorkflow.Text = MamClient2.PatternStation.Properties.Resources.WorkflowSteps;
            // 
            // panel7
            // 
            this.panel7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel7.Controls.Add(this.buttonAdd);
            this.panel7.Controls.Add(this.buttonRemove);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(132, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(52, 696);
            this.panel7.TabIndex = 12;
            // 
            // grpWidgets
            // 
            this.grpWidgets.Controls.Add(this.lstAllFlowItem);
            this.grpWidgets.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpWidgets.Location = new System.Drawing.Point(0, 0);
            this.grpWidgets.Name = "grpWidgets";
            this.grpWidgets.Size = new System.Drawing.Size(132, 696);
            this.grpWidgets.TabIndex = 16;
            this.grpWidgets.Text = MamClient2.PatternStation.Properties.Resources.UnpickedSteps;
            // 
            // PatternDesignView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel5);
            this.Name = "PatternDesignView";
            this.Size = new System.Drawing.Size(1089, 732);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCatalog)).EndInit();
            this.grpCatalog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelLv0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLv0.Properties)).EndInit();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelLv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLv1.Properties)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelLv2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLv2.Properties)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelLv3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel4)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLv3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTransCode)).EndInit();
            this.grpTransCode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxNeedPreviewEncode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxVideoHighBitRateEncode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelVideoEncodeSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAudioEncodeSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxAudioHighBitRateEncode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAuditorCanUpdate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstFlowItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstAllFlowItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel5)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel6)).EndInit();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupAudit)).EndInit();
            this.groupAudit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.auditUnpassList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel9)).EndInit();
            this.panel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel8)).EndInit();
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpWorkflow)).EndInit();
            this.grpWorkflow.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel7)).EndInit();
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpWidgets)).EndInit();
            this.grpWidgets.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
