/*
 * Shows a list of ClsConfigData as a two-level tree: the first entry becomes the root and every
 * later entry becomes its child. Each node's Tag holds the entry's OID as an int. Selection is
 * turned back into data by matching that OID against the list kept from the last SetTerminalList
 * call, and is reported through SelectionChanged. Result icons come from an image list built once
 * and keyed by GetImageKey. showImage depends on the node order SetTerminalList creates, while
 * createTerminalList builds nodes through the program's terminal configuration and leaves the
 * stored list as it was.
 */
using SoltaRio.Data;
using SoltaRio.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SoltaRio.Controls
{
    /// <summary>
    ///							  <br />
    /// 端末階層ビューコントロール                 <br />
    ///                            <br />
    /// </summary>
    public partial class ClsTerminalTreeView : TreeView
    {
        /// <summary>
        /// Handlers receive the entry whose OID matches the selected node, or null when no list is
        /// set or no entry matches.
        /// </summary>
        public delegate void SelectionChangedEventHandler(ClsConfigData selectedTerminal);

        public event SelectionChangedEventHandler SelectionChanged;

        /// <summary>
        /// Entry 0 backs the root node and entry i (i &gt; 0) backs child node i - 1.
        /// </summary>
        private List<ClsConfigData> mTerminalDataList;

        /// <summary>
        /// Attached to ImageList only while result images are shown; detaching it keeps the nodes'
        /// image keys.
        /// </summary>
        private ImageList mResultImageList;

        public ClsTerminalTreeView()
        {
            InitializeComponent();

            ItemHeight = 20;
            HideSelection = false;
            ShowPlusMinus = false;
            ShowLines = false;
            FullRowSelect = true;
            Indent = 8;
            BorderStyle = BorderStyle.FixedSingle;

            // The keys must match the strings GetImageKey returns. "None" is a blank image.
            mResultImageList = new ImageList();
            mResultImageList.Images.Add("OK", Resources.Result_OK);
            mResultImageList.Images.Add("Disconnected", Resources.Result_Disconnected);
            mResultImageList.Images.Add("Mismatch", Resources.Result_Mismatch);
            mResultImageList.Images.Add("None", new Bitmap(mResultImageList.ImageSize.Width, mResultImageList.ImageSize.Height));
        }

        public int SelectedTerminalOID
        {
            get
            {
                // Stays -1 for an empty tree; otherwise the selected node's Tag is cast to int,
                // which holds for nodes built by SetTerminalList.
                int tempId = -1;

                if (Nodes.Count > 0)
                {
                    tempId = (int)SelectedNode.Tag;
                }
                return tempId;
            }
            set
            {
                // Searches root nodes and their direct children only; an OID that no node carries
                // leaves the current selection as it is.
                TreeNode targetNode = null;
                foreach (TreeNode node in Nodes)
                {
                    if ((int)node.Tag == value)
                    {
                        targetNode = node;
                        break;
                    }
                    foreach (TreeNode childNode in node.Nodes)
                    {
                        if ((int)childNode.Tag == value)
                        {
                            targetNode = childNode;
                            break;
                        }
                    }
                }
                if (null != targetNode)
                {
                    SelectedNode = targetNode;
                }
            }
        }

        public ClsConfigData SelectedTerminalData
        {
            get
            {
                ClsConfigData terminal = null;
                // Null until SetTerminalList has been called; the lookup goes by OID, so with
                // duplicate OIDs the first entry wins.
                if (null != mTerminalDataList)
                {
                    terminal = mTerminalDataList.FirstOrDefault(x => x.OID == SelectedTerminalOID);
                }

                return terminal;
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            // Raised after the base handling, so SelectedNode already points at the new node when
            // handlers run.
            if (null != SelectionChanged)
            {
                SelectionChanged(SelectedTerminalData);
            }
        }

        public void SetTerminalList(List<ClsConfigData> terminalList)
        {
            // Selects the root by default, since entry 0 becomes the root.
            SetTerminalList(terminalList, terminalList[0].OID);
        }

        public void SetTerminalList(List<ClsConfigData> terminalList, int oid)
        {
            SetTerminalList(terminalList, oid, false);
        }

        public void SetTerminalList(List<ClsConfigData> terminalList, int oid, bool showResultImage)
        {
            // The list is stored and the nodes are cleared before the empty check, so a null or
            // empty list leaves an empty tree and SelectedTerminalData returns null.
            mTerminalDataList = terminalList;
            Nodes.Clear();

            if (null == terminalList || 0 == terminalList.Count)
            {
                return;
            }

            if (showResultImage)
            {
                ImageList = mResultImageList;
            }
            else
            {
                ImageList = null;
            }
            try
            {
                // EndUpdate sits in finally, so drawing resumes even on the early return for an
                // unknown oid.
                BeginUpdate();

                List<TreeNode> childNodeList = new List<TreeNode>();
                // Starts at 1 because entry 0 becomes the parent; example: four entries give a
                // root from entry 0 with children from entries 1 to 3.
                for (int i = 1; i < terminalList.Count; i++)
                {
                    TreeNode node = new TreeNode(ToNodeName(terminalList[i]));
                    node.Tag = terminalList[i].OID;
                    if (showResultImage)
                    {
                        node.ImageKey = node.SelectedImageKey = GetImageKey(terminalList[i]);
                    }
                    childNodeList.Add(node);
                }
                TreeNode parentNode = new TreeNode(ToNodeName(terminalList[0]), childNodeList.ToArray());
                parentNode.Tag = terminalList[0].OID;
                if (showResultImage)
                {
                    parentNode.ImageKey = parentNode.SelectedImageKey = GetImageKey(terminalList[0]);
                }
                Nodes.Add(parentNode);
                Nodes[0].Expand();

                // When oid matches no entry, the tree is built without an explicit selection.
                ClsConfigData selectTerminal = mTerminalDataList.FirstOrDefault(x => x.OID == oid);
                if (null == selectTerminal)
                {
                    return;
                }

                // Setting the property selects the matching node, which goes through OnAfterSelect
                // and so raises SelectionChanged.
                SelectedTerminalOID = selectTerminal.OID;
            }
            finally
            {
                this.EndUpdate();
            }
        }

        private string ToNodeName(ClsConfigData data)
        {
            // Example: ID 3, main unit "Pump" and Modbus address 5 give "3:Pump [#5]"; the suffix
            // is left out when the address equals ClsModbusData.ParentID_HasChild.
            string nodeName = string.Format("{0}:{1}", data.ID, data.MainUnit.Name);
            if (ClsModbusData.ParentID_HasChild != data.Modbus.Address)
            {
                nodeName = string.Format("{0} [#{1}]", nodeName, data.Modbus.Address);
            }

            return nodeName;
        }

        private string GetImageKey(ClsConfigData data)
        {
            // Any result other than the three listed maps to "None", the blank image.
            string imageKey = "None";
            switch (data.VerificationResult)
            {
                case ClsConfigData.E_VERIFICATION_RESULT.OK:
                    imageKey = "OK";
                    break;
                case ClsConfigData.E_VERIFICATION_RESULT.Disconnected:
                    imageKey = "Disconnected";
                    break;
                case ClsConfigData.E_VERIFICATION_RESULT.Mismatch:
                    imageKey = "Mismatch";
                    break;
                default:
                    imageKey = "None";
                    break;
            }
            return imageKey;
        }

        public void showImage(bool showResultImage)
        {
            try
            {
                BeginUpdate();

                // Requires a tree and list from SetTerminalList: child node i is paired with list
                // entry i + 1 and the root with entry 0.
                if (showResultImage)
                {
                    ImageList = mResultImageList;
                    TreeNode parentNode = Nodes[0];
                    parentNode.ImageKey = parentNode.SelectedImageKey = GetImageKey(mTerminalDataList[0]);
                    for (int i = 0; i < parentNode.Nodes.Count; i++)
                    {
                        TreeNode node = parentNode.Nodes[i];
                        node.ImageKey = node.SelectedImageKey = GetImageKey(mTerminalDataList[i + 1]);
                    }
                }
                else
                {
                    ImageList = null;
                }
            }
            finally
            {
                this.EndUpdate();
            }
        }

        /// <summary>
        /// 端末情報ツリー生成
        /// </summary>
        public void createTerminalList()
        {
            try
            {
                BeginUpdate();
                Nodes.Clear();
                // The nodes come from CreateTerminalList; mTerminalDataList is not set here, so
                // SelectedTerminalData still searches the list from the last SetTerminalList call.
                ClsProgram.gFmlManager.TerminalConfig.CreateTerminalList(this);
                ExpandAll();
                // After ExpandAll, the first visible node is selected and the control takes focus.
                SelectedNode = TopNode;
                this.Focus();
            }
            finally
            {
                EndUpdate();
            }
        }
    }
}
