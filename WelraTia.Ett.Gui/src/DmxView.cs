/*
 * Shows a tree of DMX nodes in a WinForms tree control and serves as the view for
 * DmxViewPresenter, which is created with this control and reads selections, menu choices and drag
 * data back through the public methods. Each NodePropertyDmx becomes a TreeNode that carries the
 * node as its Tag, along with an icon and a context menu chosen by node type. User actions such as
 * menu clicks, Return/F2, double clicks and drags are first stored in fields like m_ToolStripItem,
 * m_contextMenuT and m_DragDrop, and only then is the presenter notified. The presenter therefore
 * reads the current values through the getters during that call. Refreshes may come from another
 * thread; they are moved onto the tree's UI thread and rebuild the tree while keeping expansion
 * and scroll position.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using WelraTia.Ett.Logic.Presenter;
using WelraTia.Ett.Logic;
using ZALNOVIO.ETT.Language;

namespace WelraTia.Ett.Gui
{
    /// <summary>
    /// Display the contents of the database
    /// It is a View of the MVP-Pattern.
    /// </summary>
    public class DmxView : UserControl, Logic.GuiInterfaces.IDmxView 
    {
        #region Private Member

        /// <summary>
        /// Built in the constructor with this view, and handles every user action raised below.
        /// </summary>
        private DmxViewPresenter m_Presenter;
        /// <summary>
        /// Root created by ShowData. RefreshData builds its replacement in m_NewTreeNode and does
        /// not update this field.
        /// </summary>
        private TreeNode m_RootNode;
        /// <summary>
        /// Last chosen context-menu item, or a synthetic one from ProcessCmdKey.
        /// GetSelectedContextMenuItem reads its Tag as the command type.
        /// </summary>
        private ToolStripItem m_ToolStripItem;
        private TreeViewHelper m_TvHelper;
        /// <summary>
        /// Expansion state captured by TreeViewHelper before a rebuild, so it can be applied to the
        /// new nodes.
        /// </summary>
        private TreeNode m_TreeNodeState;
        private TreeNode m_NewTreeNode;
        /// <summary>
        /// Set only by a double click on a KNX group node, then returned by GetDoubleClickInfo. It
        /// stays null until the first such double click.
        /// </summary>
        private ContextMenuItem m_contextMenuT;
        private bool m_Master;
        /// <summary>
        /// Holds the drop event so that TreeViewDragDropVerarbeiten can read the data and the
        /// position after the handler returns.
        /// </summary>
        private DragEventArgs m_DragEventArgs;
        private bool m_DragdropCopy;
        /// <summary>
        /// Created anew on each DragOver over a node, filled with the source and destination tags,
        /// and handed to the presenter by Presenter_getDragData.
        /// </summary>
        private DragDrop m_DragDrop;
        private TreeNode m_SourceNode;
        private Point m_Point;
        private bool m_PresenterCheck;
        private MouseButtons m_MouseButton;
        /// <summary>
        /// Together with the time below, this tracks how long the drag has hovered over the same
        /// node, for auto-expand.
        /// </summary>
        private TreeNode m_LastDragDestination;
        private DateTime m_LastDragDestinationTime = DateTime.MinValue;
        /// <summary>
        /// Shown in brackets after the root text and set before translation. It starts empty, so
        /// the root first reads as "text []".
        /// </summary>
        private string m_PhysicalAddress = string.Empty;

        #endregion

        #region IDmxView Members

        /// <summary>
        /// Indicates the Group addressing mode of the gateway
        /// </summary>
        public GroupAddressMode Gam { private get; set; }

        #endregion

        #region c'tor

        /// <summary>
        /// Constructor initializes the presenter with the view
        /// </summary>
        public DmxView()
        {
            // The tree control must exist before the presenter is created and before any data
            // reaches ShowData.
            InitializeComponent();

            // The presenter gets this view first, and only then is it asked to pull data from the
            // model.
            this.m_Presenter = new DmxViewPresenter(this);
            if (Properties.Settings.Default.ModernStyle)
            {
                // With the modern style setting on, connector lines between nodes are hidden.
                treeViewDmx.ShowLines = false;
            }
            this.m_Presenter.DataFromModel();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Display data of the Database
        /// </summary>
        public void ShowData(NodePropertyDmx np)
        {
            // Builds a fresh root and fills it recursively from the top NodePropertyDmx, which
            // becomes the root's Tag.
            this.m_RootNode = new TreeNode();
            this.FillTvRek(np, this.m_RootNode);
            // FillTvRek sets the root text from np.Name, so this line must come after it; the text
            // is replaced again when Translate runs.
            this.m_RootNode.Text = "Dmx";
            treeViewDmx.Nodes.Add(this.m_RootNode);
            treeViewDmx.ExpandAll();
            // The image list is assigned after the nodes are added. The nodes store only indices,
            // which GetImage chose to match the order of GetImageList.
            treeViewDmx.ImageList = GetImageList();
        }

        public void SetMaster(bool master)
        {
            // The flag is only stored here.
            this.m_Master = master;
        }

        /// <summary>
        /// Sets the physical address for the gateway
        /// </summary>
        /// <param name="phAddr">The physical address</param>
        public void SetPhysicalAddress(string phAddr)
        {
            // Call this before Translate, because TreeViewSetNodeZeroText puts this value into the
            // root text.
            m_PhysicalAddress = phAddr;
        }

        /// <summary>
        /// Translates the root text, the tree's own context menu if it has one, and then every
        /// node's context menu, walking recursively through all levels.
        /// </summary>
        public void Translate()
        {
            // get current Translator 
            ETTTranslator Translator = ETTTranslator.Instance;

            // get namespace
            string sNameSpace = ETTTranslator.NameSpace(System.Reflection.MethodBase.GetCurrentMethod());

            // The namespace comes from this method through reflection, so every translation lookup
            // below uses the same namespace key.
            TreeViewSetNodeZeroText(Translator, sNameSpace);

            // context menu items
            ContextMenuStrip ccm = this.treeViewDmx.ContextMenuStrip;
            // The tree control normally has no menu of its own, because menus are attached per
            // node, so this null check skips the step.
            if (ccm != null)
            {
                Translator.Translate(sNameSpace, ccm);
            }
            Translate(Translator, sNameSpace, this.treeViewDmx.Nodes);

        }

        /// <summary>
        /// Sets the text of Nodes[0] to "&lt;translated RootText&gt; [&lt;physical address&gt;]".
        /// It needs a root node to exist, as after ShowData or RefreshData.
        /// </summary>
        private void TreeViewSetNodeZeroText(ETTTranslator Translator, string sNameSpace)
        {
            if (this.treeViewDmx.InvokeRequired)
            {
                // If called from a worker thread, this re-enters itself on the UI thread through a
                // blocking Invoke, so the else branch always runs on the UI thread.
                this.treeViewDmx.Invoke(new EventHandler((delegate { TreeViewSetNodeZeroText(Translator, sNameSpace); })));
            }
            else
            {
                this.treeViewDmx.Nodes[0].Text = string.Format("{0} [{1}]", Translator.Translate(sNameSpace, this.treeViewDmx.Name, "RootText"), m_PhysicalAddress);
            }
        }


        /// <summary>
        /// Fills the given collection in place under the fixed type key "DmxViewCollection" and
        /// returns the same instance.
        /// </summary>
        public ETTTranslatedTextCollection Translate(ETTTranslatedTextCollection eTTTranslatedTextCollection)
        {
            ETTTranslator Translator = ETTTranslator.Instance;
            string sNameSpace = ETTTranslator.NameSpace(System.Reflection.MethodBase.GetCurrentMethod());
            string typ = "DmxViewCollection";

            Translator.Translate(sNameSpace, typ, eTTTranslatedTextCollection);

            return eTTTranslatedTextCollection;
        }

        /// <summary>
        /// Requires a selected node. Its NodePropertyDmx is wrapped, and the command type is taken
        /// from m_ToolStripItem's Tag, which was set by a menu click or by ProcessCmdKey.
        /// </summary>
        public ContextMenuItem GetSelectedContextMenuItem()
        {
            NodePropertyDmx np = (NodePropertyDmx)this.treeViewDmx.SelectedNode.Tag;

            //Create Contextmenu Object with UsageValues
            ContextMenuItem contextMenuT = new ContextMenuItem(np);

            // For Return/F2 on a node type with no edit mapping, the synthetic item has a null
            // Tag, so DmxTyp keeps the ContextMenuItem default.
            if (this.m_ToolStripItem.Tag != null)
            {
                contextMenuT.DmxTyp = (ContextMenuItem.CmDmxTyp)this.m_ToolStripItem.Tag;
            }
            return contextMenuT;
        }

        /// <summary>
        /// Returns the object built in the double-click handler, with its node replaced by the
        /// current selection. The command type chosen at double-click time is kept.
        /// </summary>
        public ContextMenuItem GetDoubleClickInfo()
        {
            NodePropertyDmx np = (NodePropertyDmx)this.treeViewDmx.SelectedNode.Tag;

            //Create Contextmenu Object with UsageValues
            m_contextMenuT.NodePropertyDmx = np;

            return m_contextMenuT;
        }

        /// <summary>
        /// Opens a modeless dialog owned by this control, or forwards the transmit toggle to the
        /// presenter. The dialogs receive no arguments here.
        /// </summary>
        public void ShowModalWindow(ContextMenuItem contextMenuT)
        {
            switch (contextMenuT.DmxTyp)
            {
                case ContextMenuItem.CmDmxTyp.CmDmxGroupAdd:
                    {
                        AddDmxGroupForm f = new AddDmxGroupForm();
                        f.Show(this);
                        break;
                    }
                case ContextMenuItem.CmDmxTyp.CmDmxGroupEdit:
                    {
                        EditDmxGroupForm f = new EditDmxGroupForm();
                        f.Show(this);
                        break;
                    }
                case ContextMenuItem.CmDmxTyp.CmDmxChannelAdd:
                    {
                        AddDmxChannelForm f = new AddDmxChannelForm();
                        f.Show(this);
                        break;
                    }
                case ContextMenuItem.CmDmxTyp.CmDmxGroupDel:
                    {
                        DelDmxGroupForm f = new DelDmxGroupForm();
                        f.Show(this);
                        break;
                    }
                case ContextMenuItem.CmDmxTyp.CmDmxChannelEdit:
                    {
                        EditDmxChannelForm f = new EditDmxChannelForm();
                        f.Show(this);
                        break;
                    }
                case ContextMenuItem.CmDmxTyp.CmDmxChannelDel:
                    {
                        DelDmxChannelForm f = new DelDmxChannelForm();
                        f.Show(this);
                        break;
                    }
                case ContextMenuItem.CmDmxTyp.CmDmxObjectEdit:
                    {
                        EditDmxObjectForm f = new EditDmxObjectForm();
                        f.Show(this);
                        break;
                    }
                case ContextMenuItem.CmDmxTyp.CmDmxGroupAddressAdd:
                    {
                        AddDmxGroupAddressForm f = new AddDmxGroupAddressForm();
                        f.Show(this);

                        break;
                    }
                // The transmit toggle opens no dialog. The presenter handles it directly with the
                // full menu item.
                case ContextMenuItem.CmDmxTyp.CmTransmitting:
                    {
                        this.m_Presenter.SetTransmitting(contextMenuT);
                        break;
                    }
                case ContextMenuItem.CmDmxTyp.CmDmxSubGroupEdit:
                    {
                        // Sub-group edit opens the KNX group dialog. Double clicks in free-layer
                        // mode take the range case below instead.
                        EditKnxGroupForm editKnxGroupForm = new EditKnxGroupForm();
                        editKnxGroupForm.Show(this);
                        break;
                    }
                case ContextMenuItem.CmDmxTyp.CmDmxSubGroupDecouple:
                    {
                        DmxWindows.DecoupleSubGroupForm decoupleSubGroupForm = new DmxWindows.DecoupleSubGroupForm();
                        decoupleSubGroupForm.Show(this);
                        break;
                    }
                case ContextMenuItem.CmDmxTyp.CmDmxSubRangeEdit:
                    {
                        EditKnxFreeRangeForm f = new EditKnxFreeRangeForm();
                        f.Show(this);
                        break;
                    }
                case ContextMenuItem.CmDmxTyp.CmDmxMasterChEdit:
                    {
                        DmxWindows.EditDmxMasterChannelForm f = new DmxWindows.EditDmxMasterChannelForm();
                        f.Show(this);
                        break;
                    }
                case ContextMenuItem.CmDmxTyp.CmDmxKnxSetup:
                    {
                        WelraTia.Ett.Gui.KnxWindows.EditKnxParameterForm f = new WelraTia.Ett.Gui.KnxWindows.EditKnxParameterForm();
                        f.Show(this);
                        break;
                    }
                case ContextMenuItem.CmDmxTyp.CmDmxLimitEdit:
                    {
                        SettingsWindows.LimitParamsForm f = new SettingsWindows.LimitParamsForm();
                        f.Show(this);
                        break;
                    }
                // Types with no case here, such as expand, expand-all and collapse (handled in
                // ContextMenu_ItemClicked), do nothing.
                default:
                    break;

            }
        }

        /// <summary>
        /// Entry point for refreshes that may come from a non-UI thread. The blocking Invoke makes
        /// the caller wait until the rebuild has finished.
        /// </summary>
        public void RefreshDataInvoke(NodePropertyDmx tree)
        {
            if (this.treeViewDmx.InvokeRequired)
            {
                this.treeViewDmx.Invoke(new EventHandler(delegate { this.RefreshData(tree); }));
            }
            else
            {
                this.RefreshData(tree);
            }
        }

        /// <summary>
        /// The same string is used as both message text and caption, with one OK button.
        /// </summary>
        public void showNotification(string p)
        {
            MessageBoxButtons btn = MessageBoxButtons.OK;
            MessageBoxIcon iconE = MessageBoxIcon.Exclamation;

            MessageBox.Show(p, p, btn, iconE);
        }

        /// <summary>
        /// Returns true only when OK is pressed. Cancel or closing the box gives false.
        /// </summary>
        public bool ShowYesNoNotification(string text, string caption)
        {
            DialogResult dr;
            MessageBoxButtons btn = MessageBoxButtons.OKCancel;
            MessageBoxIcon iconE = MessageBoxIcon.Exclamation;
            dr = MessageBox.Show(text,
                                 caption,
                                 btn,
                                 iconE);

            if (dr != DialogResult.OK) return false;
            return true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Rebuilds the whole tree without losing the user's view. Scroll position and expansion
        /// are saved, new nodes are built, the saved expansion is applied to them, and then the
        /// nodes are swapped in and scrolled back.
        /// </summary>
        private void RefreshData(NodePropertyDmx tree)
        {
            Point myPoint = new Point();

            this.m_TvHelper = new TreeViewHelper();
            // Read before the old nodes are cleared, because after Clear the tree has no scroll
            // position left to read.
            myPoint = this.m_TvHelper.GetTreeViewScrollPos(this.treeViewDmx);

            this.m_TreeNodeState = this.m_TvHelper.SaveState(this.treeViewDmx);
            this.m_NewTreeNode = new TreeNode();
            this.FillTvRek(tree, this.m_NewTreeNode);
            this.m_NewTreeNode.Text = Constants.Default.DMX;
            this.treeViewDmx.Nodes.Clear();
            // The saved state is applied to the detached new root before it is added, so the tree
            // shows it already expanded.
            this.m_TvHelper.LoadState(this.m_NewTreeNode, this.m_TreeNodeState);
            // The root is always expanded, whatever the saved state says.
            this.m_NewTreeNode.Expand();
            this.treeViewDmx.Nodes.Add(this.m_NewTreeNode);

            this.m_TvHelper.SetTreeViewScrollPos(this.treeViewDmx, myPoint);
            // The rebuilt nodes carry untranslated menu texts, and the root text is
            // Constants.Default.DMX. Translating again restores the localized root text with the
            // physical address.
            this.Translate();
        }

        /// <summary>
        /// create nodes for each dmx object
        /// </summary>
        private void FillTvRek(NodePropertyDmx np, TreeNode tn)
        {
            // Every node, including the root, keeps its NodePropertyDmx in Tag. Selection,
            // double-click, key and drag code casts that Tag back.
            tn.Text = np.Name;
            tn.Tag = np;
            // Each node gets its own menu instance with its own ItemClicked subscription, so a
            // rebuild creates all menus again.
            tn.ContextMenuStrip = this.CreateContextMenu(np);

            GetImage(np, tn);

            if (np.ChildNodes.Count > 0)
            {
                TreeNode tna;
                foreach (NodePropertyDmx no in np.ChildNodes)
                {
                    tna = new TreeNode();
                    tn.Nodes.Add(tna);
                    // The child is added to its parent before it is filled, so depth-first
                    // recursion copies the whole model tree in order.
                    this.FillTvRek(no, tna);
                }
            }
        }

        /// <summary>
        /// Sets the icon by node type, picking overlay variants when Overlaid is set. The indices
        /// point into GetImageList: for example, 15 is RootUeber, 11 is DmxGroupOverlay, and 22 to
        /// 26 are the channel color overlays.
        /// </summary>
        private static void GetImage(NodePropertyDmx np, TreeNode treeNode)
        {
            switch (np.Typ)
            {
                case DmxTyp.Root:
                    // An overlaid root takes RootUeber (15), otherwise DmxRoot (0).
                    if (np.Overlaid)
                    {
                        treeNode.ImageIndex = 15;
                        treeNode.SelectedImageIndex = 15;
                    }
                    else
                    {
                        treeNode.ImageIndex = 0;
                        treeNode.SelectedImageIndex = 0;
                    }
                    break;

                case DmxTyp.DmxGroup:
                    if (np.Overlaid)
                    {
                        treeNode.ImageIndex = 11;
                        treeNode.SelectedImageIndex = 11;
                    }
                    else
                    {
                        treeNode.ImageIndex = 1;
                        treeNode.SelectedImageIndex = 1;
                    }
                    break;

                case DmxTyp.DmxChannelMaster:
                    treeNode.ImageIndex = 2;
                    treeNode.SelectedImageIndex = 2;
                    break;

                case DmxTyp.DmxChannel:
                    // A plain channel icon is at the color index 17 to 21, and its overlay variant
                    // is exactly 5 higher. Red, for example, is 17 plain and 22 overlaid.
                    switch (np.ChannelNodeTyp)
                    {
                        case ChannelNodeTyp.Red:
                            if (np.Overlaid)
                            {
                                treeNode.ImageIndex = 22;
                                treeNode.SelectedImageIndex = 22;
                            }
                            else
                            {
                                treeNode.ImageIndex = 17;
                                treeNode.SelectedImageIndex = 17;
                            }
                            break;

                        case ChannelNodeTyp.Green:
                            if (np.Overlaid)
                            {
                                treeNode.ImageIndex = 23;
                                treeNode.SelectedImageIndex = 23;
                            }
                            else
                            {
                                treeNode.ImageIndex = 18;
                                treeNode.SelectedImageIndex = 18;
                            }
                            break;

                        case ChannelNodeTyp.Blue:
                            if (np.Overlaid)
                            {
                                treeNode.ImageIndex = 24;
                                treeNode.SelectedImageIndex = 24;
                            }

                            else
                            {
                                treeNode.ImageIndex = 19;
                                treeNode.SelectedImageIndex = 19;
                            }
                            break;

                        case ChannelNodeTyp.White:
                            if (np.Overlaid)
                            {
                                treeNode.ImageIndex = 25;
                                treeNode.SelectedImageIndex = 25;
                            }

                            else
                            {
                                treeNode.ImageIndex = 20;
                                treeNode.SelectedImageIndex = 20;
                            }
                            break;

                        case ChannelNodeTyp.Direct:
                            if (np.Overlaid)
                            {
                                treeNode.ImageIndex = 26;
                                treeNode.SelectedImageIndex = 26;
                            }

                            else
                            {
                                treeNode.ImageIndex = 21;
                                treeNode.SelectedImageIndex = 21;
                            }
                            break;

                        // A master-typed channel shares the master icon (2) with DmxChannelMaster
                        // nodes.
                        case ChannelNodeTyp.Master:
                            treeNode.ImageIndex = 2;
                            treeNode.SelectedImageIndex = 2;
                            break;

                        default:
                            // Any other channel kind gets the generic DmxKanal image at 16.
                            treeNode.ImageIndex = 16;
                            treeNode.SelectedImageIndex = 16;
                            break;
                    }
                    break;

                case DmxTyp.DmxObj:
                    treeNode.ImageIndex = 6;
                    treeNode.SelectedImageIndex = 6;
                    break;

                case DmxTyp.KnxGroup:
                    treeNode.ImageIndex = 7;
                    treeNode.SelectedImageIndex = 7;
                    break;

                case DmxTyp.KnxGroupTransm:
                    treeNode.ImageIndex = 8;
                    treeNode.SelectedImageIndex = 8;
                    break;

                // Both limit node types use Grenzwert16x16, the last entry, at index 27.
                case DmxTyp.LimitGroup:
                    treeNode.ImageIndex = 27;
                    treeNode.SelectedImageIndex = 27;
                    break;

                case DmxTyp.LimitItem:
                    treeNode.ImageIndex = 27;
                    treeNode.SelectedImageIndex = 27;
                    break;

                // Unhandled node types keep the TreeNode's default image index.
                default:
                    break;
            }
        }

        /// <summary>
        /// The position of each image is the index GetImage uses. Inserting or reordering entries
        /// shifts every later icon, so new images belong at the end. Magenta pixels become
        /// transparent.
        /// </summary>
        private ImageList GetImageList()
        {
            ImageList imageList = new ImageList
            {
                TransparentColor = Color.Magenta,
                Images =
                {
                    Properties.Resources.DmxRoot,
                    Properties.Resources.DmxGroup,
                    Properties.Resources.DmxMaster,
                    Properties.Resources.DmxKanal1Bit,
                    Properties.Resources.DmxKanal4Bit,
                    Properties.Resources.DmxKanal8Bit,
                    Properties.Resources.KNXObjectEts,
                    Properties.Resources.GASubBnd,
                    Properties.Resources.GASubBndTx,
                    Properties.Resources.DmxMaster,
                    Properties.Resources.Exit,
                    Properties.Resources.DmxGroupOverlay,
                    Properties.Resources.DMXKanal1Overlay,
                    Properties.Resources.DMXKanal4Overlay,
                    Properties.Resources.DMXKanal8Overlay,
                    Properties.Resources.RootUeber,
                    Properties.Resources.DmxKanal, // Kanal lot off 16
                    Properties.Resources.ChannelRed,
                    Properties.Resources.ChannelGreen,
                    Properties.Resources.ChannelBlue,
                    Properties.Resources.ChannelWhite,
                    Properties.Resources.ChannelDirect,
                    Properties.Resources.ChannelRedOverlay,
                    Properties.Resources.ChannelGreenOverlay,
                    Properties.Resources.ChannelBlueOverlay,
                    Properties.Resources.ChannelWhiteOverlay,
                    Properties.Resources.ChannelDirectOverlay,
                    Properties.Resources.Grenzwert16x16,
                }
            };
            return imageList;
        }
        
        /// <summary>
        /// Builds the menu for one node: type-specific commands first, then the shared separator
        /// and expand, expand-all and collapse entries. The strip is named after the node type, and
        /// Translate relies on that name.
        /// </summary>
        private ContextMenuStrip CreateContextMenu(NodePropertyDmx np)
        {
            DmxTyp xgTyp = np.Typ;
            ContextMenuStrip ctmDmxChannel = CreateContextMenuStrip(xgTyp.ToString());

            switch (xgTyp)
            {
                case DmxTyp.Root:
                    // The root offers KNX setup and adding a DMX group.
                    ctmDmxChannel.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmDmxTyp.CmDmxKnxSetup, Properties.Resources.SetupKNX));

                    ctmDmxChannel.Items.Add(new ToolStripSeparator());
                    ctmDmxChannel.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmDmxTyp.CmDmxGroupAdd, Properties.Resources.DmxGroup));
                    break;

                case DmxTyp.DmxGroup:
                    ctmDmxChannel.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmDmxTyp.CmDmxGroupEdit, Properties.Resources.DmxGroup));
                    ctmDmxChannel.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmDmxTyp.CmDmxChannelAdd, Properties.Resources.ChannelDirect));

                    ctmDmxChannel.Items.Add(new ToolStripSeparator());
                    ctmDmxChannel.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmDmxTyp.CmDmxGroupDel, Properties.Resources.Delete));
                     break;

                case DmxTyp.DmxChannel:                                                                
                    ctmDmxChannel.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmDmxTyp.CmDmxChannelEdit, Properties.Resources.ChannelDirect));

                    ctmDmxChannel.Items.Add(new ToolStripSeparator());
                    ctmDmxChannel.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmDmxTyp.CmDmxChannelDel, Properties.Resources.Delete));
                     break;

                case DmxTyp.DmxChannelMaster:
                    
                    ctmDmxChannel.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmDmxTyp.CmDmxMasterChEdit, Properties.Resources.DmxMaster));

                    ctmDmxChannel.Items.Add(new ToolStripSeparator());
                    ctmDmxChannel.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmDmxTyp.CmDmxChannelDel, Properties.Resources.Delete));
                     break;

                case DmxTyp.DmxObj:
                    ctmDmxChannel.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmDmxTyp.CmDmxObjectEdit, Properties.Resources.KNXObjectEts));
                    
                    ctmDmxChannel.Items.Add(new ToolStripSeparator());
                    ctmDmxChannel.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmDmxTyp.CmDmxGroupAddressAdd, Properties.Resources.GASub));
                    break;

                case DmxTyp.KnxGroup:
                    // Only a KNX group directly under a DMX object gets the transmit toggle.
                    // ParentNode must be set for KnxGroup nodes, or this line throws.
                    if (np.ParentNode.Typ == DmxTyp.DmxObj)
                    {
                        ctmDmxChannel.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmDmxTyp.CmTransmitting, Properties.Resources.GASubBndTx));  
                        ctmDmxChannel.Items.Add(new ToolStripSeparator()); 
                    }
                    
                    ctmDmxChannel.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmDmxTyp.CmDmxSubGroupEdit, Properties.Resources.GASub));
                    
                    ctmDmxChannel.Items.Add(new ToolStripSeparator());
                    ctmDmxChannel.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmDmxTyp.CmDmxSubGroupDecouple, Properties.Resources.Delete));
                    break;

                case DmxTyp.KnxGroupTransm:
                    ctmDmxChannel.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmDmxTyp.CmDmxSubGroupEdit, Properties.Resources.GASubBndTx));        
                    
                    ctmDmxChannel.Items.Add(new ToolStripSeparator());
                    ctmDmxChannel.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmDmxTyp.CmDmxSubGroupDecouple, Properties.Resources.Delete));     
                    break;

                case DmxTyp.LimitGroup:             
                    // This command has no case in ShowModalWindow, so any effect it has comes only
                    // from the presenter's ContextMenuAction.
                    ctmDmxChannel.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmDmxTyp.CmDmxDeleteLimits, Properties.Resources.Delete));       
                    break;

                case DmxTyp.LimitItem:
                    ctmDmxChannel.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmDmxTyp.CmDmxLimitEdit, Properties.Resources.Grenzwert16x16));

                    ctmDmxChannel.Items.Add(new ToolStripSeparator());
                    ctmDmxChannel.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmDmxTyp.CmDmxGroupAddressAdd, Properties.Resources.GASub));

                    break;
            }

            // These shared entries are appended for every node type, including types with no case
            // in the switch.
            ctmDmxChannel.Items.Add(new ToolStripSeparator());
            ctmDmxChannel.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmDmxTyp.CmDmxExpandAll, Properties.Resources.ExpandAll));
            ctmDmxChannel.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmDmxTyp.CmDmxExpand, Properties.Resources.Expand));
            ctmDmxChannel.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmDmxTyp.CmDmxCollapse, Properties.Resources.Collapse));
            // All menus send clicks to one handler, which tells the commands apart by the item's
            // Tag.
            ctmDmxChannel.ItemClicked += new ToolStripItemClickedEventHandler(this.ContextMenu_ItemClicked);

            return ctmDmxChannel;
        }

        /// <summary>
        /// The name given here lets the translator look up texts per node type.
        /// </summary>
        private static ContextMenuStrip CreateContextMenuStrip(string _Name)
        {
            ContextMenuStrip ctmDmxChannel1 = new ContextMenuStrip
            {
                Name = _Name,
            };

            return ctmDmxChannel1;
        }

        /// <summary>
        /// The enum name is used as the placeholder text and the item name until translation. The
        /// Tag stores the enum value, which the click handler casts back.
        /// </summary>
        private ToolStripMenuItem CreateToolStripMenuItem(ContextMenuItem.CmDmxTyp typ, Image image)
        {
            ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem(typ.ToString())
            {
                Name = typ.ToString(),
                Tag = typ,
                Image = image,
                ImageTransparentColor = Color.Magenta
            };

            return toolStripMenuItem;
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The presenter is told after each selection change and reads the selection back
            // through GetSelectedItem.
            this.m_Presenter.AfterSelected();
        }

        private void treeViewDmx_DoubleClick(object sender, EventArgs e)
        {
            // Nodes without a Tag, and cases with no selection, are ignored.
            if ((this.treeViewDmx.SelectedNode != null) && (this.treeViewDmx.SelectedNode.Tag != null))
            {
                NodePropertyDmx tag = (NodePropertyDmx)this.treeViewDmx.SelectedNode.Tag;
                ContextMenuItem contextMenuT = new ContextMenuItem(tag);
                this.m_contextMenuT = new ContextMenuItem(tag);
                // Only KNX group nodes react to a double click. Other node types do nothing.
                if (tag.Typ == DmxTyp.KnxGroup || tag.Typ == DmxTyp.KnxGroupTransm)
                {
                    // In free-layer addressing the group opens the free-range editor; every other
                    // mode opens the sub-group editor.
                    if (Gam == GroupAddressMode.FreeLayer)
                    {
                        m_contextMenuT.DmxTyp = ContextMenuItem.CmDmxTyp.CmDmxSubRangeEdit;
                    }
                    else
                    {
                        m_contextMenuT.DmxTyp = ContextMenuItem.CmDmxTyp.CmDmxSubGroupEdit;

                    }
                    // The presenter is notified after m_contextMenuT is set, so GetDoubleClickInfo
                    // returns the command chosen here.
                    this.m_Presenter.DoubleClick();
                }
            }
        }

        private void ContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Separators are not ToolStripMenuItem, so clicks on them are ignored.
            if (e.ClickedItem is ToolStripMenuItem)
            {
                // Stored before the presenter is called, so GetSelectedContextMenuItem sees the
                // item that was just clicked.
                this.m_ToolStripItem = (ToolStripMenuItem)e.ClickedItem;

                // Expand, expand-all and collapse act locally on the selected node. Other commands
                // just fall through.
                switch ((ContextMenuItem.CmDmxTyp)this.m_ToolStripItem.Tag)
                {
                    case ContextMenuItem.CmDmxTyp.CmDmxExpand:
                        this.treeViewDmx.SelectedNode.Expand();
                        break;

                    case ContextMenuItem.CmDmxTyp.CmDmxExpandAll:
                        this.treeViewDmx.SelectedNode.ExpandAll();
                        break;

                    case ContextMenuItem.CmDmxTyp.CmDmxCollapse:
                        this.treeViewDmx.SelectedNode.Collapse();
                        break;
                }
                
                // The presenter is called for every menu item, including the local expand and
                // collapse commands.
                m_Presenter.ContextMenuAction();
            }
        }

        private void treeView1MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right click selects the node under the cursor, so the menu that opens acts on
                // that node. Clicking empty space leaves the selection null.
                treeViewDmx.SelectedNode = treeViewDmx.GetNodeAt(e.X, e.Y);
            }
        }


        /// <summary>
        /// Translates each node's context menu and then recurses into its children, so every level
        /// of the tree is covered.
        /// </summary>
        private void Translate(ETTTranslator _Translator, string _NameSpace, TreeNodeCollection _tnc)
        {
            if (_tnc == null) return;

            foreach (TreeNode tn in _tnc)
            {
                _Translator.Translate(_NameSpace, tn.ContextMenuStrip);
                this.Translate(_Translator, _NameSpace, tn.Nodes);
            }
        }

        /// <summary>
        /// Result of the last drag validity check. DragOver reads it right after calling the
        /// presenter's DragCheck.
        /// </summary>
        public bool PresenterCheck
        {
            get
            {
                return this.m_PresenterCheck;
            }
            set
            {
                this.m_PresenterCheck = value;
            }
        }

        private void treeViewDmx_DragDrop(object sender, DragEventArgs e)
        {
            this.m_DragEventArgs = e;
            // Copy is only chosen when Ctrl was held during DragOver, and a copy drop causes no
            // presenter work below.
            this.m_DragdropCopy = e.Effect == DragDropEffects.Copy;

            this.TreeViewDragDropVerarbeiten();
        }

        private void treeViewDmx_DragOver(object sender, DragEventArgs e)
        {
            // Retrieve the client coordinates of the drop location.
            Point targetPoint = this.treeViewDmx.PointToClient(new Point(e.X, e.Y));

            // Select the node at the mouse position
            TreeNode targetNode = this.treeViewDmx.GetNodeAt(targetPoint.X, targetPoint.Y);

            // Hovering over empty space leaves the previous drag effect and drag data unchanged.
            if (targetNode == null) return;

            this.m_DragDrop = new DragDrop();
            // Null when the dragged data is not a TreeNode, for example data dragged in from
            // outside; the source then stays null.
            this.m_SourceNode = e.Data.GetData(typeof(TreeNode)) as TreeNode;
            
            // Retrieve the client coordinates of the drop location.
            this.m_Point = this.treeViewDmx.PointToClient(new Point(e.X, e.Y));

            // Select the node at the mouse position
            TreeNode destinationNode = this.treeViewDmx.GetNodeAt(this.m_Point);

            // Filled before DragCheck, so the presenter validates the current source and
            // destination pair.
            this.FillDragDropObject(this.m_SourceNode, destinationNode);

            // Auto-expand on hover: a new target restarts the timer, and staying on the same node
            // for more than one second expands it. For example, entering a node at 0 s and getting
            // DragOver at 1.2 s expands it.
            if (destinationNode != this.m_LastDragDestination)
            {
                this.m_LastDragDestination = destinationNode;
                this.m_LastDragDestinationTime = DateTime.Now;
            }
            else
            {
                TimeSpan ts = DateTime.Now.Subtract(this.m_LastDragDestinationTime);
                if (ts.TotalSeconds > 1)
                {
                    destinationNode.Expand();
                }
            }


            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                // The presenter checks the pair and stores its verdict, which the next line reads
                // back through PresenterCheck.
                this.m_Presenter.DragCheck();

                if (this.PresenterCheck)
                {
                    // Bit 8 of KeyState is the Ctrl key, which turns an allowed drag into a copy.
                    // Otherwise it is a move.
                    if ((e.KeyState & 8) == 8)
                    {
                        e.Effect = DragDropEffects.Copy;
                    }

                    else
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Resolves the source and target again from the stored drop event and updates m_DragDrop.
        /// Only a move onto an existing node starts the presenter's drop handling.
        /// </summary>
        private void TreeViewDragDropVerarbeiten()
        {
            // Retrieve the node at the drop location.
            TreeNode droppedNode = this.m_DragEventArgs.Data.GetData(typeof(TreeNode)) as TreeNode;

            // Retrieve the client coordinates of the drop location.
            Point targetPoint = this.treeViewDmx.PointToClient(new Point(this.m_DragEventArgs.X, this.m_DragEventArgs.Y));

            // Retrieve the node at the drop location.
            TreeNode targetNode = this.treeViewDmx.GetNodeAt(targetPoint);

            this.FillDragDropObject(droppedNode, targetNode);
            
            if ((targetNode != null) && (!this.m_DragdropCopy))
            {
                this.m_Presenter.View_doDragDropWork();
            }
        }

        private void FillDragDropObject(TreeNode sourceNode, TreeNode destinationNode)
        {
            // m_DragDrop is created only in DragOver over a node, so before that the source and
            // destination are not recorded.
            if (this.m_DragDrop == null) return;

            // Only the tags, that is the NodePropertyDmx objects, are passed on, never the
            // TreeNodes themselves.
            this.m_DragDrop.Source = sourceNode != null ? sourceNode.Tag : null;
            this.m_DragDrop.Destination = destinationNode != null ? destinationNode.Tag : null;
        }

        private void treeViewDmx_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode selectedice = (TreeNode)e.Item;
            this.m_MouseButton = e.Button;
            // The TreeNode itself is the drag payload that DragOver and the drop handler read
            // back, and both copy and move are allowed.
            this.DoDragDrop(selectedice, DragDropEffects.Copy | DragDropEffects.Move);
        }

        public DragDrop Presenter_getDragData()
        {
            return this.m_DragDrop;
        }

        public void Presenter_setCheckResult(bool result)
        {
            this.m_PresenterCheck = result;
        }

        /// <summary>
        /// Needs a selected node. Before returning its Tag, this writes the node's tree path into
        /// the NodePropertyDmx so the presenter can use it.
        /// </summary>
        public Object GetSelectedItem()
        {
            TreeNode tn = this.treeViewDmx.SelectedNode;

            if(this.treeViewDmx.SelectedNode.Tag != null)
            {
                NodePropertyDmx np = (NodePropertyDmx)this.treeViewDmx.SelectedNode.Tag;

                np.FullPath = this.treeViewDmx.SelectedNode.FullPath;
            }

            return tn.Tag;
        }

        /// <summary>
        /// Return or F2 on a tagged node acts like choosing the node type's edit command from the
        /// menu. These keys are always reported as handled, even with no selection.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData == Keys.Return) || (keyData == Keys.F2))
            {
                if ((this.treeViewDmx.SelectedNode != null) && (null != ((NodePropertyDmx)this.treeViewDmx.SelectedNode.Tag)))
                {
                    // A synthetic menu item carries the command in its Tag, because
                    // GetSelectedContextMenuItem reads the command from m_ToolStripItem.
                    m_ToolStripItem = new ToolStripMenuItem();

                    switch (((NodePropertyDmx)this.treeViewDmx.SelectedNode.Tag).Typ)
                    {
                    case DmxTyp.DmxGroup:
                        m_ToolStripItem.Tag = ContextMenuItem.CmDmxTyp.CmDmxGroupEdit;
                        break;

                    case DmxTyp.DmxChannel:
                        m_ToolStripItem.Tag = ContextMenuItem.CmDmxTyp.CmDmxChannelEdit;
                        break;

                    case DmxTyp.DmxChannelMaster:
                        m_ToolStripItem.Tag = ContextMenuItem.CmDmxTyp.CmDmxMasterChEdit;
                        break;

                    case DmxTyp.DmxObj:
                        m_ToolStripItem.Tag = ContextMenuItem.CmDmxTyp.CmDmxObjectEdit;
                        break;

                    // Unlike a double click, the keyboard path always picks sub-group edit,
                    // whatever the group addressing mode.
                    case DmxTyp.KnxGroup:
                        m_ToolStripItem.Tag = ContextMenuItem.CmDmxTyp.CmDmxSubGroupEdit;
                        break;

                    case DmxTyp.KnxGroupTransm:
                        m_ToolStripItem.Tag = ContextMenuItem.CmDmxTyp.CmDmxSubGroupEdit;
                        break;

                    default:
                        break;
                    }

                    // Called even for node types with no mapping here, such as Root. For those,
                    // the synthetic item has a null Tag.
                    m_Presenter.ContextMenuAction();
                }
            }
            else
                return false;

            return true;
        }

        #endregion protected funcs

        #region Designer generated Code

        private System.ComponentModel.IContainer components;
        private TreeViewVista treeViewDmx;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when disposing is true, then lets the base class
            // release the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Von Designer erzeugter Code
        /// <summary>
        /// Creates the tree control, turns on dropping, and wires the drag, select, double-click
        /// and mouse-up handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeViewDmx = new TreeViewVista();
            this.SuspendLayout();
            //
            // treeViewDmx
            //
            this.treeViewDmx.AllowDrop = true;
            this.treeViewDmx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewDmx.Location = new System.Drawing.Point(0, 0);
            this.treeViewDmx.Name = "treeViewDmx";
            this.treeViewDmx.Size = new System.Drawing.Size(303, 303);
            this.treeViewDmx.TabIndex = 0;
            this.treeViewDmx.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewDmx_ItemDrag);
            this.treeViewDmx.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeViewDmx.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeViewDmx_DragDrop);
            this.treeViewDmx.DragOver += new System.Windows.Forms.DragEventHandler(this.treeViewDmx_DragOver);
            this.treeViewDmx.DoubleClick += new System.EventHandler(this.treeViewDmx_DoubleClick);
            this.treeViewDmx.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView1MouseUp);
            // 
            // DmxView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.treeViewDmx);
            this.MinimumSize = new System.Drawing.Size(50, 50);
            this.Name = "DmxView";
            this.Size = new System.Drawing.Size(303, 303);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
