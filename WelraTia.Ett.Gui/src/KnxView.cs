using System;
using System.Collections.Generic;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Logic;
using System.Windows.Forms;

using System.Reflection;
using WelraTia.Ett.Logic.Presenter;
using System.Drawing;
using Language = ZALNOVIO.ETT.Language;

namespace WelraTia.Ett.Gui
{
    /// <summary>
    /// Main-KNX Dialog
    /// </summary>
    public class KnxView : UserControl, IKnxView
    {
        #region IKnxView Member

        /// <summary>
        /// Zugriff auf die erstellten Eventhandler
        /// </summary>
        public event CommunicationHandler OnCommunication;

        /// <summary>
        /// Wird das Letzte mal aufgerufene TreeNode gespeichert
        /// </summary>
        private TreeNode m_TmpTreeNode;

        /// <summary>
        /// Zugriffsmethode für das Property der Gruppenadressierung
        /// </summary>
        public GroupAddressMode GrpAddrMode
        {
            get { return m_Gam; }
            set { m_Gam = value; }
        }

        /// <summary>
        /// Enthaelt die Wurzel der Baumdarstellung.
        /// </summary>
        public TreeNode RootTreeNode
        {
            get { return m_Root; }
            set { m_Root = value; }
        }

        /// <summary>
        /// Ergebnis der Presenter Abfrage auf Gültigkeit
        /// </summary>
        public bool PresenterCheck
        {
            get { return m_PresenterCheck; }
            set { m_PresenterCheck = value; }
        }
        #endregion

        #region MemberVariables

        /// <summary>
        /// Presenter des KNX Dialogs.
        /// </summary>
        private KnxViewPresenter m_KnxPresenter;

        /// <summary>
        /// Die Wurzel des KNX Baumes (Tree) der bei der Abarbeitung durchgereicht wird.
        /// </summary>
        private TreeNode m_Root;

        /// <summary>
        /// Temporäre Speicherstelle des eigenen Knoten-Status während des Wechselns zwischen den einzelnen Groupadress-Modes.
        /// Dieser HashTable enthält für den jeweiligen GroupAdressMode den TreeState im TreeNode.
        /// </summary>
        private Dictionary<GroupAddressMode, TreeNode> m_NodeStateList;

        /// <summary>
        /// Enthaelt fuer die jeweilige gewaehlte Gruppenadressierung die letzte x und y Position in dem TreeView. 
        /// </summary>
        private Dictionary<GroupAddressMode, Point> m_TreePosList;

        /// <summary>
        /// Gruppenadresstyp.
        /// </summary>
        private GroupAddressMode m_Gam;

        /// <summary>
        /// Temporaere Variabel mit Metodenunterstuetzung zum speichern des Nodes.
        /// </summary>
        private TreeViewHelper m_TvHelper;

        /// <summary>
        /// Old Dialog um KNX Gruppen hinzuzufügen.
        /// </summary>
        private AddKnxFreeRangeForm m_AddItemForm;

        /// <summary>
        /// Old Dialog um KNX Gruppen zu editieren.
        /// </summary>
        private EditKnxGroupForm m_EditItemForm;

        /// <summary>
        /// Old Dialog um KNX Freebereiche zu editieren.
        /// </summary>
        private EditKnxFreeRangeForm m_EditItemFreeForm;

        /// <summary>
        /// Old Dialog um KNX Gruppen zu löschen.
        /// </summary>
        private DeleteKnxElementForm m_DeleteKnxElement;

        /// <summary>
        /// Daten der aktuellen Drag&Drop-Operation, die an den Presenter weiter gereicht werden.
        /// </summary>
        private DragDrop m_DragDrop;

        /// <summary>
        /// Variable für welche Maustaste gedraggt wurde.
        /// </summary>
        private MouseButtons m_MouseButton;

        /// <summary>
        /// Variable für DragEventArgs (Information über Drag&Drop-Operation) 
        /// </summary>
        private DragEventArgs m_DragEventArgs;

        /// <summary>
        /// Point im Tree 
        /// </summary>
        private Point m_Point;

        /// <summary>
        /// Text des gerade geclickten Kontextmenüitems.
        /// </summary>
        private ToolStripMenuItem m_ToolStripItem;

        /// <summary>
        /// Ergebnis der Presenter Abfrage auf Gültigkeit
        /// </summary>
        private bool m_PresenterCheck;

        /// <summary>
        /// Datenhaltung ob diese Mal die Source "gecopt" oder "verschoben" wurde   
        /// </summary>
        bool m_DragdropCopy;

        /// <summary>
        /// Datenhaltung welcher node als erstes angeklickt wurde   
        /// </summary>
        private TreeNode m_SourceNode;

        /// <summary>
        /// Datenhaltung welcher node kurz vor/beim hovern war   
        /// </summary>
        private TreeNode m_LastDragDestination;

        /// <summary>
        /// Datenhaltung wie lange der node schon ganz kurz vor/beim hovern war   
        /// dient nur dafür, dass die Nodes, auf die gedraggt wird dann kurz expanden, wie im alten ETT
        /// </summary>
        private DateTime m_LastDragDestinationTime = new DateTime();

        /// <summary>
        /// Double Click info.
        /// </summary>
        private ContextMenuItem m_contextMenuT;

        /// <summary>
        /// Curtime Zuweisung
        /// </summary>
        private DateTime sumZuweisung = new DateTime();

        /// <summary>
        /// Curtime Zuweisung Image
        /// </summary>
        private DateTime sumImage = new DateTime();

        /// <summary>
        /// Curtime Context
        /// </summary>
        private DateTime sumContext = new DateTime();

        /// <summary>
        /// Curtime ToolStrip
        /// </summary>
        private DateTime sumToolStrip = new DateTime();

        /// <summary>
        /// Curtime ContextZuweisung
        /// </summary>
        private DateTime sumContextzuw = new DateTime();

        /// <summary>
        /// sum 
        /// </summary>
        TimeSpan tsZuweisung = new TimeSpan();

        /// <summary>
        /// sum 
        /// </summary>
        TimeSpan tsImage = new TimeSpan();

        /// <summary>
        /// sum 
        /// </summary>
        TimeSpan tsContext = new TimeSpan();

        /// <summary>
        /// sum 
        /// </summary>
        TimeSpan tsToolStrip = new TimeSpan();

        /// <summary>
        /// sum 
        /// </summary>
        TimeSpan tsContextzuw = new TimeSpan();

        /// <summary>
        /// Container der Komponenten.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Baumdarstellung der KNX Gruppen.
        /// </summary>
        private TreeView treeViewKnx;

        #endregion

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public KnxView()
            : base()
        {
            InitializeComponent();

            // In modern style the connecting lines between nodes are hidden.
            if (Ett.Gui.Properties.Settings.Default.ModernStyle)
            {
                treeViewKnx.ShowLines = false;
            }

            // The presenter is created before the first event is sent. A handler it attaches to
            // OnCommunication while being constructed therefore receives the initial update
            // request.
            m_KnxPresenter = new KnxViewPresenter(this);

            SendEvent(ComunicationEventArgs.eventType.DataFromModel);

            m_NodeStateList = new Dictionary<GroupAddressMode, TreeNode>();
            m_TreePosList = new Dictionary<GroupAddressMode, Point>();
        }

        /// <summary>
        /// Gibt das ausgewählte KnxItem zurueck.
        /// </summary>
        /// <returns>Ausgewähltes Item.</returns>
        public object GetSelectedItem()
        {
            TreeNode tnSelected = treeViewKnx.SelectedNode;
            // The root has a null Tag and is returned as null. For other nodes the current tree
            // path is written into the node property before it is handed out.
            if (treeViewKnx.SelectedNode.Tag != null)
            {
                NodePropertyKnx npa = (NodePropertyKnx) treeViewKnx.SelectedNode.Tag;
                npa.FullPath = treeViewKnx.SelectedNode.FullPath;
            }
            return tnSelected.Tag;
        }

        /// <summary>
        /// Addet ein neues Item im Baum.
        /// </summary>
        /// <param name="sender">Absender</param>
        /// <param name="e">Event argumente</param>
        private void addItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowAddKnxGroup();
            SendEvent(ComunicationEventArgs.eventType.AddItem);
        }

        /// <summary>
        /// Selektieren des Items.
        /// </summary>
        /// <param name="sender">Absender</param>
        /// <param name="e">Event argumente</param>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SendEvent(ComunicationEventArgs.eventType.AfterSelected);
        }

        /// <summary>
        /// Drag
        /// </summary>
        /// <param name="sender">Absender</param>
        /// <param name="e">Event argumente</param>
        private void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            treeViewKnx.DoDragDrop("asdf", DragDropEffects.All);
        }

        /// <summary>
        /// Events und startet die DragDrop-verarbeitung im DragDropVerarbeiten event
        /// </summary>
        /// <param name="sender">Absender des Events</param>
        /// <param name="e">die argumente zu diesem Event</param>
        private void treeView1_DragDrop(object sender, DragEventArgs e)
        {
            m_DragEventArgs = e;
            // Copy or move is decided by the last effect set in treeView1_DragOver, not by the
            // current key state.
            m_DragdropCopy = (e.Effect == DragDropEffects.Copy);

            TreeViewDragDropVerarbeiten();
        }

        /// <summary>
        /// Ermittelt welches Element per Drag&Drop hierher geschoben wurde und startet 
        /// die methode um die nachbearbeitung zu starten und die Prüfmethode anschließend beim Presenter anstossen
        /// wird durch den DragDrop-event angestossen
        /// </summary>
        private void TreeViewDragDropVerarbeiten()
        {
            TreeNode sourceNode = m_DragEventArgs.Data.GetData(typeof(TreeNode)) as TreeNode;
            Point pt = treeViewKnx.PointToClient(new Point(m_DragEventArgs.X, m_DragEventArgs.Y));
            TreeNode destinationNode = treeViewKnx.GetNodeAt(pt);

            // Dropping onto empty space below the last node changes nothing.
            if (destinationNode == null)
            {
                return;
            }

            destinationNode.Expand();
            
            FillDragDropObject(sourceNode, destinationNode);

            if (destinationNode != null) 
            {
                // The presenter's drag-drop work is triggered here only for a move. A copy ends
                // after the expand calls below.
                if (!m_DragdropCopy)
                {
                    m_KnxPresenter.View_doDragDropWork();
                }
                // Source and target are expanded fully after the drop so the result of the
                // operation is visible.
                sourceNode.ExpandAll();
                destinationNode.ExpandAll();

            }
        }

        /// <summary>
        /// Source- und Ziel-Node werden in das DragDrop-Objekt übernommen. 
        /// Das Umsetzen geschieht in KnxPresenter.View_doDragDropWork()
        /// </summary>
        /// <param name="sourceNode">die zu verschiebende Source-Node</param>
        /// <param name="destinationNode">Der Ziel-Node in den die Source-Node verschoben werden soll</param>
        private void FillDragDropObject(TreeNode sourceNode, TreeNode destinationNode)
        {
            // Only nodes that carry a NodePropertyKnx are recorded as drag source. The root has a
            // null Tag, so dragging it leaves m_DragDrop unfilled. A root destination gives a null
            // DestinationNodeProperty.
            if (sourceNode.Tag is NodePropertyKnx)
            {
                m_DragDrop.Source = sourceNode;
                m_DragDrop.Destination = destinationNode;
                m_DragDrop.SourceLevel = sourceNode.Level;
                m_DragDrop.DestinationLevel = destinationNode.Level;
                m_DragDrop.SourceNodeProperty = (NodePropertyKnx)sourceNode.Tag;
                m_DragDrop.DestinationNodeProperty = (NodePropertyKnx)destinationNode.Tag;
            }
        }

        /// <summary>
        /// Drag
        /// </summary>
        /// <param name="sender">Absender</param>
        /// <param name="e">Event argumente</param>
        private void treeView1_DragOver(object sender, DragEventArgs e)
        {
            // Mausposition triggert den jeweiligen Node
            Point mousePosition = treeViewKnx.PointToClient(new Point(e.X, e.Y));
            TreeNode destinationNode = treeViewKnx.GetNodeAt(mousePosition.X, mousePosition.Y);
            
            // node ist nicht da.
            if (destinationNode == null)
            {
                return;
            }

            // Drag&Drop Dialogtyp erzeugen
            this.m_DragDrop = new DragDrop();

            // Source ist das zu verschiebende Element. 
            m_SourceNode = e.Data.GetData(typeof(TreeNode)) as TreeNode;

             // Position wo das zu verschiebene Element verschoben werden soll
            m_Point = treeViewKnx.PointToClient(new Point(e.X, e.Y));
            // Destination ist Ziel/Bezugselement
            TreeNode destinationNode2 = treeViewKnx.GetNodeAt(m_Point);

            // beide Elemente in das DragDrop Objekt stopfen
            FillDragDropObject(m_SourceNode, destinationNode2);

            // gibt es schon den DragDestinatinonnode
            //    wenn ja,
            //       und ist er noch der gleiche, indem der letzte und der neue node indentisch sind
            //       dann zähle die zeit hoch
            //       sobald sie 1s überschreitet wird der Node expandiert
            if (destinationNode2 != m_LastDragDestination)
            {
                m_LastDragDestination = destinationNode2;
                m_LastDragDestinationTime = System.DateTime.Now;
            }
            else
            {
                TimeSpan workingTime = System.DateTime.Now.Subtract(m_LastDragDestinationTime);
                // A drop target expands only after the pointer has stayed on the same node for
                // more than one second. For example, hovering on a node from 0.0 s to 1.2 s
                // expands it on the next DragOver after 1.0 s. Moving to another node restarts the
                // timer at line 404.
                if (workingTime.TotalSeconds > 1)
                {
                    destinationNode2.Expand();
                }
            }

            //Wird hierbei etwas erkannt ,also kein NULL dann wird die Methode weiter verarbeitet
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                // holt sich die methoden für die drugg über den presenter weil dort die geschäftslogik liegt
                this.m_KnxPresenter.DragCheck();

                // je jenachdem was der Presenter zurueck gibt wird wahr oder falsch gesetzt
                if (PresenterCheck)
                {
                    // Bit 8 of KeyState is the Ctrl key. Holding Ctrl makes the drop a copy,
                    // otherwise it is a move. The effect chosen here is what treeView1_DragDrop
                    // later reads to decide between copy and move.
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
                    // A refused check shows the no-drop cursor. When the drop effect is None, no
                    // drop happens.
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                // Data that is not a TreeNode cannot be dropped here. An example is a string drag
                // or an external drag.
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Ereignissmethode, die das Draggen über die einzelnen Items durchführt.
        /// </summary>
        /// <param name="sender">Absender</param>
        /// <param name="e">Event argumente</param>
        private void treeView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode item = (TreeNode)e.Item;
            m_MouseButton = e.Button;

            // The dragged TreeNode itself is the drag data. This is what lets DragOver and
            // DragDrop get it back with GetData(typeof(TreeNode)). Only Copy and Move are offered.
            this.DoDragDrop(item, DragDropEffects.Copy | DragDropEffects.Move);
        }

        /// <summary>
        /// Holt sich den letzten erzeugten DragDropKnx Datentyp. Wird vom KnxPresenter aufgerufen
        /// </summary>
        /// <returns>dragdrop</returns>
        public object Presenter_getDragData()
        {
            // The target is taken from m_Point and the source from m_SourceNode, both stored in
            // the last DragOver. The result therefore matches the node under the pointer at that
            // moment.
            TreeNode destinationNode2 = treeViewKnx.GetNodeAt(m_Point);
            m_DragDrop.Source = m_SourceNode;
            m_DragDrop.Destination = destinationNode2;
            m_DragDrop.Sourcepath = m_SourceNode.FullPath;
            m_DragDrop.Destinationpath = destinationNode2.FullPath;
            // True when the drop target is the source's direct parent.
            m_DragDrop.DestinationIsSourceParent = ReferenceEquals(m_SourceNode.Parent, destinationNode2);

            IntPtr sourceHandle = m_SourceNode.Handle;
            return this.m_DragDrop;
        }

        /// <summary>
        /// Übermittelt das Ergebnis des Drag&Drop PrüfVorgangs vom Presenter
        /// </summary>
        /// <param name="result">true oder false</param>
        public void Presenter_setCheckResult(bool result)
        {
            PresenterCheck = result;
        }

        /// <summary>
        /// Wird nicht verwendet.
        /// </summary>
        public void Presenter_setDragEnterResult()
        {
        }


        /// <summary>
        /// Die Daten im KNX/Gruppen Dialog werden zum Anzeigen vorbereitet.
        /// </summary>
        /// <param name="tree">Die anzuzeigenden Eintrage. Rekursive Baumstruktur mit Wurzelknoten.</param>
        public void ShowData(NodePropertyKnx tree)
        {
            // Parsen des übergebenen Baums in die Tree Remoting Strukturen.
            m_Root = new TreeNode(Constants.Default.KNX);
            GenerateNodes(tree, m_Root);
            treeViewKnx.Nodes.Clear();
            treeViewKnx.Nodes.Add(m_Root);
            treeViewKnx.ExpandAll();

            // The ImageList is attached after the nodes are built. Their ImageIndex values only
            // resolve against this list.
            treeViewKnx.ImageList = GetImageList();
        }

        /// <summary>
        /// Die Daten im KNX/Gruppen Dialog werden zum Anzeigen vorbereitet.
        /// </summary>
        /// <param name="tree">Die anzuzeigenden Eintrage. Rekursive Baumstruktur mit Wurzelknoten.</param>
        /// <param name="gam">Gruppenspezifikation.</param>
        public void RefreshDataInvoke(NodePropertyKnx tree, GroupAddressMode gam)
        {
            // Invoke runs the refresh on the UI thread and blocks until it has finished. Callers
            // on a worker thread therefore see the finished tree.
            if (treeViewKnx.InvokeRequired)
            {
                treeViewKnx.Invoke((EventHandler)((object sender1, EventArgs e) =>
                {
                    RefreshData(tree, gam);
                }));
            }
            else
            {
                RefreshData(tree, gam);
            } 
        }

        /// <summary>
        /// Die Daten im KNX/Gruppen Dialog werden zum Anzeigen vorbereitet.
        /// </summary>
        /// <param name="tree">Die anzuzeigenden Eintrage. Rekursive Baumstruktur mit Wurzelknoten.</param>
        /// <param name="gam">Gruppenspezifikation.</param>
        private void RefreshData(NodePropertyKnx tree, GroupAddressMode gam)
        {
            // The sum fields are never changed, so their TimeOfDay is always 00:00:00. These lines
            // reset each timing accumulator to zero at the start of every refresh. GenerateNodes
            // and the menu builders then add to them.
            tsZuweisung = sumZuweisung.TimeOfDay;
            tsImage = sumImage.TimeOfDay;
            tsContext = sumContext.TimeOfDay;
            tsToolStrip = sumToolStrip.TimeOfDay;
            tsContextzuw = sumContextzuw.TimeOfDay;

            DateTime start = DateTime.Now;

            Point currentRootScrollPos = new Point();

            // Alte Gruppenspezifikation ermitteln, TreeState speichern und Inhalt löschen. 
            GroupAddressMode gam_old = new GroupAddressMode();
            gam_old = m_Gam;
            // The new mode is stored before any nodes are built, because the label builders and
            // GetImage all read m_Gam. The old value is kept in gam_old so the outgoing state can
            // be filed under the mode it belongs to.
            m_Gam = gam;
            m_TvHelper = new TreeViewHelper();

            // derzeitige Position im TreeView befragen
            currentRootScrollPos = m_TvHelper.GetTreeViewScrollPos(treeViewKnx);

            // Knotenstatus zu diesem gam_old abspeichern
            m_TmpTreeNode = m_TvHelper.SaveState(treeViewKnx);
            // The expand/select state and scroll position are saved under the mode being left. An
            // entry exists for a mode only once the tree has been shown in it and then switched
            // away from. A later switch overwrites that mode's entry.
            m_NodeStateList[gam_old] = m_TmpTreeNode;
            m_TreePosList[gam_old] = currentRootScrollPos;

            // neu erzeugen des Rootknoten (immer auf dem ersten Element in der Liste)
            TreeNode root = new TreeNode(Constants.Default.KNX);
            DateTime start2 = DateTime.Now;
            GenerateNodes(tree, root);
            // Timing output goes only to the console.
            Console.WriteLine("RefreshData InnerGenerate: " + (DateTime.Now - start2));
            
            // UI Elemente löschen und den zuvor befülten Knoten hinzufügen.
            treeViewKnx.Nodes.Clear();
            root.Expand();
            // Layout is suspended while the new root is added and its saved state is replayed.
            // This avoids a relayout for every node that gets expanded.
            treeViewKnx.SuspendLayout();
            treeViewKnx.Nodes.Add(root);

            // Wenn der State (Expanded, Selected) für das letzte Gruppenadressmode in dem Dictionary gefunden wurde
            // dann diesen auf den neuen Baum anwenden
            // die TreeView an die richtige Position setzen
            if (m_NodeStateList.ContainsKey(gam))
            {
                // Saved state is restored only after the root has been added to treeViewKnx, so
                // that node handles and scroll range exist. When a mode is shown for the first
                // time, nothing is restored and only the root stays expanded.
                m_TvHelper.LoadState(root, m_NodeStateList[gam]);
                m_TvHelper.SetTreeViewScrollPos(treeViewKnx, m_TreePosList[gam]);
            }
            treeViewKnx.ResumeLayout();

            DateTime xxy = DateTime.Now;
            Translate();
            Console.WriteLine("RefreshData Translate: " + (DateTime.Now - xxy));
            Console.WriteLine("RefreshData OverAll workingTime: " + (DateTime.Now - start));
            Console.WriteLine("KNXGenerateNodes sumZuweisung: " + tsZuweisung);
            Console.WriteLine("KNXGenerateNodes sumImage: " + tsImage);
            Console.WriteLine("KNXGenerateNodes sumContext: " + tsContext);
            Console.WriteLine("CreateContextMenu Context Zuweisung: " + tsContextzuw);
            Console.WriteLine("ToolStrip ToolStrip: " + tsToolStrip);
        }

        /// <summary>
        /// Gibt den übergebenen TreeNode zurück.
        /// </summary>
        /// <param name="tn">Treenode in dem sich gesucht werden soll.</param>
        /// <param name="tag">Tag mit dem verglichen wird.</param>
        /// <returns>Gefundener TreeNode.</returns>
        private TreeNode GetNodeByTag(TreeNode tn, object tag)
        {
            return tn;
        }

        /// <summary>
        /// Gibt das ausgewähltes Kontextmenü zurück.
        /// </summary>
        /// <returns>ausgewähltes Contextmenü des Item.</returns>
        public ContextMenuItem GetSelectedContextMenuItem()
        {
            NodePropertyKnx npa = (NodePropertyKnx) treeViewKnx.SelectedNode.Tag;
            // A null Tag means the root was selected, which is reported as an AddRoot menu item.
            if (npa == null)
            {
                ContextMenuItem dummy = new ContextMenuItem(ContextMenuItem.TypEnum.AddRoot);
                return dummy;
            }
            npa.FullPath = treeViewKnx.SelectedNode.FullPath;
            
            ContextMenuItem cmi = new ContextMenuItem(npa);

            // new contextitem with type and node path/data
            if (((ContextMenuItem.CmKnxTyp)m_ToolStripItem.Tag == ContextMenuItem.CmKnxTyp.KnxParentNodeAdd)
                || ((ContextMenuItem.CmKnxTyp)m_ToolStripItem.Tag == ContextMenuItem.CmKnxTyp.KnxMiddleGroupAdd)
                || ((ContextMenuItem.CmKnxTyp)m_ToolStripItem.Tag == ContextMenuItem.CmKnxTyp.KnxNodeAdd)
                || ((ContextMenuItem.CmKnxTyp)m_ToolStripItem.Tag == ContextMenuItem.CmKnxTyp.KnxMainNodeAdd))
            {
                cmi.Typ = ContextMenuItem.TypEnum.Add;
            }
            else if ((ContextMenuItem.CmKnxTyp)m_ToolStripItem.Tag == ContextMenuItem.CmKnxTyp.KnxFreeNodeAdd)
            {
                cmi.Typ = ContextMenuItem.TypEnum.AddAdress;
            }
            else if ((ContextMenuItem.CmKnxTyp)m_ToolStripItem.Tag == ContextMenuItem.CmKnxTyp.KnxFreeAdd)
            {
                cmi.Typ = ContextMenuItem.TypEnum.AddRange;
            }
            else if ((ContextMenuItem.CmKnxTyp)m_ToolStripItem.Tag == ContextMenuItem.CmKnxTyp.KnxGroupDelete)
            {
                cmi.Typ = ContextMenuItem.TypEnum.Delete;
            }
            else if ((ContextMenuItem.CmKnxTyp)m_ToolStripItem.Tag == ContextMenuItem.CmKnxTyp.KnxFreeDelete)
            {
                cmi.Typ = ContextMenuItem.TypEnum.Delete;
            }
            else if (((ContextMenuItem.CmKnxTyp)m_ToolStripItem.Tag == ContextMenuItem.CmKnxTyp.KnxGroupEdit)
                || ((ContextMenuItem.CmKnxTyp)m_ToolStripItem.Tag == ContextMenuItem.CmKnxTyp.KnxMiddleGroupEdit)
                || ((ContextMenuItem.CmKnxTyp)m_ToolStripItem.Tag == ContextMenuItem.CmKnxTyp.KnxNodeEdit))
            {
                cmi.Typ = ContextMenuItem.TypEnum.Edit;
            }
            else if (((ContextMenuItem.CmKnxTyp)m_ToolStripItem.Tag == ContextMenuItem.CmKnxTyp.KnxFreeEdit)
                || ((ContextMenuItem.CmKnxTyp)m_ToolStripItem.Tag == ContextMenuItem.CmKnxTyp.KnxFreeNodeEdit))
            {
                cmi.Typ = ContextMenuItem.TypEnum.EditRange;
            }

            // A tag that matches none of the branches, such as the expand and collapse entries,
            // leaves the type the ContextMenuItem constructor gave it.
            return cmi;
        }

        /// <summary>
        /// Der KNX-Dialog wird geöffnet.
        /// </summary>
        public void ShowAddKnxGroup()
        {
            AddKnxGroupForm frm = new AddKnxGroupForm();
            // Passing this as owner keeps the dialog above the application window. Show returns at
            // once, so the dialog is modeless.
            frm.Show(this);
        }

        /// <summary>
        /// Die aktuellen UI-Elemente werden deaktiviert.
        /// </summary>
        /// <param name="val">(De-)Aktivierung</param>
        public void EnableUi(bool val)
        {
            ((Form)TopLevelControl).Enabled = val;
        }

        /// <summary>
        /// Der Dialog zum Anlegen eines neuen freien KNX-Bereichs wird geöffnet.
        /// </summary>
        public void ShowAddKnxFreeRange()
        {
            m_AddItemForm = new AddKnxFreeRangeForm();
            m_AddItemForm.Show(this);
        }

        /// <summary>
        /// Der Dialog zum Bearbeiten einer KNX-Gruppe wird geöffnet.
        /// </summary>
        public void ShowEditKnxGroup()
        {
            m_EditItemForm = new EditKnxGroupForm();
            m_EditItemForm.Show(this);
        }

        /// <summary>
        /// Der Dialog zum Bearbeiten eines freien KNX-Bereichs wird geöffnet.
        /// </summary>
        public void ShowEditKnxRange()
        {
            m_EditItemFreeForm = new EditKnxFreeRangeForm();
            m_EditItemFreeForm.Show(this);
        }

        /// <summary>
        /// Der Dialog zum Löschen eines KNX-Elements wird geöffnet.
        /// </summary>
        public void ShowDeleteKnxGroup()
        {
            m_DeleteKnxElement = new DeleteKnxElementForm();
            m_DeleteKnxElement.Show(this);
        }

        /// <summary>
        /// Der "Standarddialog" ("Wirklich xx?") wird aufgerufen.
        /// </summary>
        /// <param name="text">Anzuzeigender Text.</param>
        public void ShowDialog(String text)
        {
            string caption = Constants.Default.CONFIRM;
            ShowCustomDialog(text, caption);
        }

        /// <summary>
        /// Der "Standarddialog" mit Überschrift ("Wirklich xx?") wird aufgerufen
        /// Die Abfrage kann OK und Cancel sein.
        /// </summary>
        /// <param name="text">Anzuzeigender Text.</param>
        /// <param name="caption">Überschrift des Dialogs</param>
        public void ShowCustomDialog(String text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Holt die übersetzung aus der Language Datei und stellt sie beim Start ein.
        /// </summary>
        public void Translate()
        {
            // Translate is called from RefreshData and may also be called from another thread. The
            // work runs on the UI thread either way.
            if (treeViewKnx.InvokeRequired)
            {
                treeViewKnx.Invoke((EventHandler)((object sender1, EventArgs e) =>
                {
                    Trans();
                }));
            }
            else
            {
                Trans();
            }
        }

        private void Trans()
        {
            Language.ETTTranslator t = Language.ETTTranslator.Instance;
            string room_eingabe = Language.ETTTranslator.NameSpace(MethodBase.GetCurrentMethod());
            // Nodes[0] is the root. This requires the tree to hold at least one node, which
            // ShowData and RefreshData always add.
            treeViewKnx.Nodes[0].Text = t.Translate(room_eingabe, treeViewKnx.Name, "RootText");

            ContextMenuStrip cms = treeViewKnx.ContextMenuStrip;
            if (cms != null)
            {
                t.Translate(room_eingabe, cms);
            }

            TranslateContextMenu(t, room_eingabe, treeViewKnx.Nodes);
        }

        /// <summary>
        /// Gibt das ausgewählte Doppelklickmenü zurück.
        /// </summary>
        /// <returns>ausgewähltes Doppelklickmenü des Item.</returns>
        public ContextMenuItem GetDoubleClickInfo()
        {
            return m_contextMenuT;
        }

        #region Funktionalität_2

        /// <summary>
        /// Erstellet eine ImageList
        /// </summary>
        /// <returns>Neue Imagelist</returns>
        private ImageList GetImageList()
        {

            // The order of these images defines the indices used in GetImage: 0 GARootFree, 1
            // GAMain, 2 GAMid, 3 GASub, 4 GAFree, 5 GASubBnd, 6 GARoot. Inserting or reordering
            // entries shifts every icon.
            ImageList trvImageList = new ImageList()
            {
                Images = {Ett.Gui.Properties.Resources.GARootFree,
                          Ett.Gui.Properties.Resources.GAMain, 
                          Ett.Gui.Properties.Resources.GAMid, 
                          Ett.Gui.Properties.Resources.GASub,
                          Ett.Gui.Properties.Resources.GAFree, 
                          Ett.Gui.Properties.Resources.GASubBnd,
                          Ett.Gui.Properties.Resources.GARoot}
            };
            return trvImageList;
        }

        /// <summary>
        /// Zeichnet anhand des aufgerufenen Typs den entsprechenden TreeNode
        /// </summary>
        /// <param name="np">NodeProperty</param>
        /// <param name="tn">Da reinzeichnen</param>
        private void GenerateNodes(NodePropertyKnx np, TreeNode tn)
        {
            // Für den Root-Knoten das Image setzen.
            // Prinzipiel ist am Root ein Image überflüssig, wird aber aus
            // ästhetischen Gründen beibehalten.
            if (np.Typ == RangeTyp.Root)
            {
                // Child nodes get their image inside the loop. Only the root level needs it set
                // here.
                GetImage(np, tn);
            }
            
            foreach (NodePropertyKnx npCurrent in np.ChildNodes)
            {
                DateTime start = DateTime.Now;

                if ((npCurrent.Typ == RangeTyp.SubGroup)
                    || (npCurrent.Typ == RangeTyp.ReferencedSubGroup))
                {
                    m_TmpTreeNode = new TreeNode(KnxDataConverter.BuildGroupAddressSubString(npCurrent.FullAddress, npCurrent.Name, m_Gam));
                }
                else if (npCurrent.Typ == RangeTyp.MidGroup)
                {
                    m_TmpTreeNode = new TreeNode(BuildGroupAddressMidString(npCurrent.FullAddress, npCurrent.Name));
                }
                else if (npCurrent.Typ == RangeTyp.MainGroup)
                {
                    m_TmpTreeNode = new TreeNode(KnxDataConverter.BuildGroupAddressMainString(npCurrent.FullAddress, npCurrent.Name, m_Gam));
                }
                else if (npCurrent.Typ == RangeTyp.FreeGroup)
                {
                    m_TmpTreeNode = new TreeNode(BuildGroupAddressFreeString(npCurrent, npCurrent.Name));
                }
                tsZuweisung = tsZuweisung + (DateTime.Now - start);

                DateTime imageTimestamp = DateTime.Now;
                GetImage(npCurrent, m_TmpTreeNode);
                tsImage = tsImage + (DateTime.Now - imageTimestamp);

                // Every generated node carries its NodePropertyKnx as Tag. Code that casts
                // SelectedNode.Tag relies on this. Only the root built in ShowData and RefreshData
                // has a null Tag.
                m_TmpTreeNode.Tag = npCurrent;

                DateTime contextTimestamp = DateTime.Now;
                tsContext = tsContext + (DateTime.Now - contextTimestamp);

                tn.Nodes.Add(m_TmpTreeNode);
                // Sub nodes and sub binds are always leaves. Their children, if any, are never
                // turned into tree nodes.
                if ((npCurrent.Typ != RangeTyp.SubGroup) && (npCurrent.Typ != RangeTyp.ReferencedSubGroup))
                {
                    GenerateNodes(npCurrent, m_TmpTreeNode);
                }
            }
        }

        /// <summary>
        /// Baut das groupAddress-Free-String
        /// </summary>
        /// <param name="npEntry">NodePropertyKnx</param>
        /// <param name="name">Name</param>
        /// <returns>addressString</returns>
        private string BuildGroupAddressFreeString(NodePropertyKnx npEntry, string name)
        {
            string addressStringStart = null;
            string addressStringEnd = null;
            switch (m_Gam)
            {
                case GroupAddressMode.FreeLayer:
                    addressStringStart = String.Format("({0})", npEntry.Address);
                    // The range end is inclusive. For example, Address 100 and Size 16 give
                    // "(100)..(115) 'name'". In any mode other than FREE both address parts stay
                    // null and format as empty, giving ".. 'name'".
                    addressStringEnd = String.Format("({0})", npEntry.Address + npEntry.Size - 1);
                    break;
            }
            return String.Format("{0}..{1} '{2}'", addressStringStart, addressStringEnd, name);
        }

        /// <summary>
        /// Baut das Mid-String
        /// </summary>
        /// <param name="address">Address</param>
        /// <param name="name">Name</param>
        /// <returns>addressString</returns>
        private string BuildGroupAddressMidString(ushort address, string name)
        {
            string subAddressString = null;
            switch (m_Gam)
            {
                case GroupAddressMode.TrippleLayer:
                    // A middle-group address string is produced only in TRIPPLE mode. In other
                    // modes the label is just " 'name'".
                    subAddressString = Ett.Common.AddressCalc.AdressMidAsStringTripple(address);
                    break;
            }
            return String.Format("{0} '{1}'", subAddressString, name);
        }

        /// <summary>
        /// Check auf das Image
        /// </summary>
        /// <param name="np">NodePropertyKnx</param>
        /// <param name="treeNode">TreeNode</param>
        private void GetImage(NodePropertyKnx np, TreeNode treeNode)
        {
            // Each index here must match a position in GetImageList. Types not listed keep the
            // TreeView default image.
            switch (np.Typ)
            {
                case RangeTyp.Root:
                    // The root icon depends on the mode: the free-range root in FREE mode, the
                    // normal root otherwise.
                    if (m_Gam == GroupAddressMode.FreeLayer)
                    {
                        treeNode.ImageIndex = 0;
                        treeNode.SelectedImageIndex = 0;
                    }
                    else
                    {
                        treeNode.ImageIndex = 6;
                        treeNode.SelectedImageIndex = 6;
                    }
                    break;
                case RangeTyp.MainGroup:
                    treeNode.ImageIndex = 1;
                    treeNode.SelectedImageIndex = 1;
                    break;
                case RangeTyp.MidGroup:
                    treeNode.ImageIndex = 2;
                    treeNode.SelectedImageIndex = 2;
                    break;
                case RangeTyp.SubGroup:
                    treeNode.ImageIndex = 3;
                    treeNode.SelectedImageIndex = 3;
                    break;
                case RangeTyp.FreeGroup:
                    treeNode.ImageIndex = 4;
                    treeNode.SelectedImageIndex = 4;
                    break;
                case RangeTyp.ReferencedSubGroup:
                    treeNode.ImageIndex = 5;
                    treeNode.SelectedImageIndex = 5;
                    break;
            }
        }

        /// <summary>
        /// Kontextmenüstrip in Abhängigkeit der Ebene erzeugen.
        /// </summary>
        /// <returns>Kontextmenüstrip</returns>
        private ContextMenuStrip CreateContextMenu(RangeTyp rt)
        {
            ContextMenuStrip cms = CreateContextMenuStrip(rt.ToString());
            DateTime timestamp = DateTime.Now;
            // FREE mode offers range and node entries only. The other modes build main, middle and
            // sub entries.
            if (m_Gam == GroupAddressMode.FreeLayer)
            {
                if (rt == RangeTyp.Root)
                {
                    // Add new range. Layer1
                    cms.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmKnxTyp.KnxFreeAdd, Ett.Gui.Properties.Resources.GAFree));
                }
                else if ((rt == RangeTyp.SubGroup) || (rt == RangeTyp.ReferencedSubGroup))
                {
                    // Edit node.
                    cms.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmKnxTyp.KnxFreeNodeEdit, Ett.Gui.Properties.Resources.GASub));
                    cms.Items.Add(new System.Windows.Forms.ToolStripSeparator());
                    // Delete node.
                    cms.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmKnxTyp.KnxFreeDelete, Ett.Gui.Properties.Resources.Delete));
                }
                else
                {
                    // Add new range.
                    cms.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmKnxTyp.KnxFreeAdd, Ett.Gui.Properties.Resources.GAFree));
                    // Edit range.
                    cms.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmKnxTyp.KnxFreeEdit, Ett.Gui.Properties.Resources.GAFree));
                    cms.Items.Add(new System.Windows.Forms.ToolStripSeparator());
                    // Add new node.
                    cms.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmKnxTyp.KnxFreeNodeAdd, Ett.Gui.Properties.Resources.GASub));
                    cms.Items.Add(new System.Windows.Forms.ToolStripSeparator());
                    // Delete range.
                    cms.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmKnxTyp.KnxFreeDelete, Ett.Gui.Properties.Resources.Delete));
                }
            }
            else
            {
                if (rt == RangeTyp.Root)
                    cms.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmKnxTyp.KnxParentNodeAdd, Ett.Gui.Properties.Resources.GAMain));
                else if (rt == RangeTyp.MidGroup)
                {
                    // Edit middle group.
                    cms.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmKnxTyp.KnxMiddleGroupEdit, Ett.Gui.Properties.Resources.GAMid));
                    // Add new node.
                    cms.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmKnxTyp.KnxNodeAdd, Ett.Gui.Properties.Resources.GASub));
                    cms.Items.Add(new System.Windows.Forms.ToolStripSeparator());
                    // Delete range.
                    cms.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmKnxTyp.KnxGroupDelete, Ett.Gui.Properties.Resources.Delete));
                }
                if ((rt == RangeTyp.SubGroup) || (rt == RangeTyp.ReferencedSubGroup))
                {
                    // Edit node.
                    cms.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmKnxTyp.KnxNodeEdit, Ett.Gui.Properties.Resources.GASub));
                    cms.Items.Add(new System.Windows.Forms.ToolStripSeparator());
                    // Delete node.
                    cms.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmKnxTyp.KnxGroupDelete, Ett.Gui.Properties.Resources.Delete));
                }
                // Middle groups exist only in TRIPPLE mode, so only there can a main group get
                // "add middle group". In DOUBLE mode nodes are added directly under the main
                // group.
                if (m_Gam == GroupAddressMode.TrippleLayer)
                {
                    if (rt == RangeTyp.MainGroup)
                    {
                        // Edit main group.
                        cms.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmKnxTyp.KnxGroupEdit, Ett.Gui.Properties.Resources.GAMain));
                        // Add new middle group.
                        cms.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmKnxTyp.KnxMiddleGroupAdd, Ett.Gui.Properties.Resources.GAMid));
                        cms.Items.Add(new System.Windows.Forms.ToolStripSeparator());
                        // Delete range.
                        cms.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmKnxTyp.KnxGroupDelete, Ett.Gui.Properties.Resources.Delete));
                    }
                }
                else if (m_Gam == GroupAddressMode.DoubleLayer)
                {
                    if (rt == RangeTyp.MainGroup)
                    {
                        // Edit main group.
                        cms.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmKnxTyp.KnxGroupEdit, Ett.Gui.Properties.Resources.GAMain));
                        // Add new node.
                        cms.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmKnxTyp.KnxMainNodeAdd, Ett.Gui.Properties.Resources.GASub));
                        cms.Items.Add(new System.Windows.Forms.ToolStripSeparator());
                        // Delete range.
                        cms.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmKnxTyp.KnxGroupDelete, Ett.Gui.Properties.Resources.Delete));
                    }
                }

            }

            // Collapse, expand.
            cms.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            cms.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmKnxTyp.KnxFreeExpandAll, Ett.Gui.Properties.Resources.ExpandAll));
            cms.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmKnxTyp.KnxFreeExpand, Ett.Gui.Properties.Resources.Expand));
            cms.Items.Add(CreateToolStripMenuItem(ContextMenuItem.CmKnxTyp.KnxFreeCollapse, Ett.Gui.Properties.Resources.Collapse));
            cms.ItemClicked += new ToolStripItemClickedEventHandler(ContextMenu_ItemClicked);

            tsContextzuw = tsContextzuw + (DateTime.Now - timestamp);
            return cms;
        }

        /// <summary>
        /// Erstellt eine neue ContextMenuStrip-Instanz
        /// </summary>
        /// <param name="_Name">Name des ContextMenuStrip</param>
        /// <returns>neue ContextMenuStrip-Instanz</returns>
        private static ContextMenuStrip CreateContextMenuStrip(string _Name)
        {
            ContextMenuStrip cms = new ContextMenuStrip();
            cms.Name = _Name;
            return cms;
        }

        /// <summary>
        /// Erstellt eine neue ToolStripMenuItem-Instanz
        /// </summary>
        /// <param name="typ">Typ des ContextMenu</param>
        /// <returns>neue ToolStripMenuItem-Instanz</returns>
        private ToolStripMenuItem CreateToolStripMenuItem(ContextMenuItem.CmKnxTyp typ, Image _Image)
        {
            DateTime start = DateTime.Now;

            // The enum name serves as the initial text, as the item name and as the tag. The
            // translator replaces the text afterwards, while the Tag keeps the type the click
            // handler switches on.
            ToolStripMenuItem t = new ToolStripMenuItem(typ.ToString());
            t.Name = typ.ToString();
            t.Tag = typ;
            t.Image = _Image;
            // Magenta pixels in the menu icons are drawn transparent.
            t.ImageTransparentColor = Color.Magenta;

            tsToolStrip = tsToolStrip + (DateTime.Now - start);

            return t;
        }

        /// <summary>
        /// Fügt dem ContextMenu die ContextMenuItems hinzu.
        /// </summary>
        /// <param name="_cms">ContextMenu</param>
        /// <param name="typ">Typ</param>
        private void AddItem(ContextMenuStrip _cms, ContextMenuItem.CmKnxTyp typ, Image _Image)
        {
            ToolStripMenuItem t = CreateToolStripMenuItem(typ, _Image);
            _cms.Items.Add(t);
        }

        /// <summary>
        /// Erstellt in Abhängigkeit des Rechtsklickmenüs neue ContextMenu-Elemente.
        /// </summary>
        /// <param name="sender">Absender</param>
        /// <param name="e">Eventargumente</param>
        private void treeView1MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // ACHTUNG: ToolStrip lässt sich nur per normalen Eigenschaftseditor übersetzen.
                    // Übersetzung des alten Semantic Explorer ist fehlerhaft 
                    // und Designtaugliche Übersetzung nur am Root möglich.
                    // Am Root ist aber kein Rechtsklick für den Tree möglich.
                    string room_eingabe = Language.ETTTranslator.NameSpace(MethodBase.GetCurrentMethod());

                    // The node under the pointer is made the selected node. This matters because
                    // the menu handlers and GetSelectedContextMenuItem work on SelectedNode. A
                    // right-click on empty space yields null, and the resulting exception ends up
                    // in the catch below without a menu being shown.
                    TreeNode currentNode = treeViewKnx.SelectedNode = treeViewKnx.GetNodeAt(e.X, e.Y);
                    NodePropertyKnx prop = (NodePropertyKnx)currentNode.Tag;

                    // The root has no NodePropertyKnx. It is treated as a parent node, so it gets
                    // the root-level add entry.
                    if (prop == null)
                    {
                        prop = new NodePropertyKnx();
                        prop.Typ = RangeTyp.Root;
                    }

                    // A new strip is built for every right-click. This way the entries always
                    // reflect the node type and the current mode.
                    ContextMenuStrip cms = CreateContextMenu(prop.Typ);

                    // Übersetzungen für die Rechtsklickmenüeinträge durchführen.
                    Language.ETTTranslator.Instance.Translate(room_eingabe, cms);
                 
                    // einblenden und stellen
                    cms.Show(this.PointToScreen(e.Location));
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Ereignissmethode, wenn ein ContextMenu angeklickt wird.
        /// </summary>
        /// <param name="sender">Absender</param>
        /// <param name="e">Eventargumente</param>
        private void ContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem is ToolStripMenuItem)
            {
                m_ToolStripItem = (ToolStripMenuItem)e.ClickedItem;

                // Expand and collapse are handled locally on the selected node. Every other entry
                // is passed to the presenter, which reads m_ToolStripItem through
                // GetSelectedContextMenuItem to learn what was clicked.
                switch ((ContextMenuItem.CmKnxTyp)m_ToolStripItem.Tag)
                {
                    case ContextMenuItem.CmKnxTyp.KnxFreeExpand:
                        {
                            treeViewKnx.SelectedNode.Expand();
                            break;
                        }
                    case ContextMenuItem.CmKnxTyp.KnxFreeExpandAll:
                        {
                            treeViewKnx.SelectedNode.ExpandAll();
                            break;
                        }

                    case ContextMenuItem.CmKnxTyp.KnxFreeCollapse:
                        {
                            treeViewKnx.SelectedNode.Collapse();
                            break;
                        }
                    default:
                        {
                            SendEvent(ComunicationEventArgs.eventType.ContextMenu);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Menü-Item e ausgewählt.
        /// </summary>
        private void SendEvent(ComunicationEventArgs.eventType type)
        {
            // With no subscriber the event is dropped silently.
            if (OnCommunication == null)
            {
                return;
            }
            ComunicationEventArgs eta = new ComunicationEventArgs(type);
            OnCommunication(this, eta);
        }

        /// <summary>
        /// Übersetzungsmethode des ToolStripTree
        /// </summary>
        /// <param name="_Translator">Tranlator</param>
        /// <param name="_NameSpace">Namespace</param>
        /// <param name="_tnc">Tree</param>
        private void TranslateContextMenu(Language.ETTTranslator _Translator, string _NameSpace, TreeNodeCollection _tnc)
        {
            if (_tnc == null) return;
            foreach (TreeNode t in _tnc)
            {
                // The translator is called for every node's context menu strip, including nodes
                // without one, and then recurses into the children.
                _Translator.Translate(_NameSpace, t.ContextMenuStrip);
                TranslateContextMenu(_Translator, _NameSpace, t.Nodes);
            }
        }
        #endregion

        /// <summary>
        /// Double Click event.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Argumente.</param>
        private void treeViewKnx_DoubleClick(object sender, EventArgs e)
        {
            if ((treeViewKnx.SelectedNode != null) && (treeViewKnx.SelectedNode.Tag != null))
            { 
                NodePropertyKnx knxEntry = (NodePropertyKnx) treeViewKnx.SelectedNode.Tag;
                ContextMenuItem knxContextMenuWorkaround = new ContextMenuItem(knxEntry);
                m_contextMenuT = new ContextMenuItem(knxEntry);
                if ((knxEntry.Typ == RangeTyp.SubGroup) || (knxEntry.Typ == RangeTyp.ReferencedSubGroup))
                {
                    // Only sub nodes and sub binds react to a double-click. The edit type depends
                    // on whether FREE mode is active.
                    if (m_Gam == GroupAddressMode.FreeLayer)
                    {
                        m_contextMenuT.Typ = ContextMenuItem.TypEnum.EditRange;
                    }
                    else
                    {
                        m_contextMenuT.Typ = ContextMenuItem.TypEnum.Edit;
                    }

                    // The presenter fetches the prepared item through GetDoubleClickInfo, so
                    // m_contextMenuT must be set before this call.
                    m_KnxPresenter.DoubleClick();
                }
            }

        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter and F2 act as an edit of the selected node. A menu item carrying the matching
            // edit tag is synthesized and sent through the same path as a context-menu click.
            if (keyData == Keys.Return || keyData == Keys.F2)
            {
                NodePropertyKnx knxEntry = treeViewKnx.SelectedNode == null ? null : (NodePropertyKnx)treeViewKnx.SelectedNode.Tag;

                if (knxEntry != null)
                {
                    m_ToolStripItem = new ToolStripMenuItem();

                    // Free ranges get the range edit. Sub nodes get the free-node edit in FREE
                    // mode and the group edit in all other cases.
                    if (knxEntry.Typ == RangeTyp.FreeGroup)
                    {
                        m_ToolStripItem.Tag = ContextMenuItem.CmKnxTyp.KnxFreeEdit;
                    }
                    else if (m_Gam == GroupAddressMode.FreeLayer && (knxEntry.Typ == RangeTyp.ReferencedSubGroup || knxEntry.Typ == RangeTyp.SubGroup))
                    {
                        m_ToolStripItem.Tag = ContextMenuItem.CmKnxTyp.KnxFreeNodeEdit;
                    }
                    else
                    {
                        m_ToolStripItem.Tag = ContextMenuItem.CmKnxTyp.KnxGroupEdit;
                    }

                    SendEvent(ComunicationEventArgs.eventType.ContextMenu);
                }
            }
            else
            {
                // Other keys are left to the default processing. Returning true for Enter and F2
                // stops the key from being handled further.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen.</param>
        protected override void Dispose(bool disposing)
        {
            // Only components is disposed here. Child controls such as treeViewKnx are released by
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialisiert die Steuerelemente.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeViewKnx = new TreeViewVista();
            this.SuspendLayout();
            // 
            // treeViewKnx
            // 
            this.treeViewKnx.AllowDrop = true;
            this.treeViewKnx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewKnx.Location = new System.Drawing.Point(0, 0);
            this.treeViewKnx.Name = "treeViewKnx";
            this.treeViewKnx.Size = new System.Drawing.Size(303, 303);
            this.treeViewKnx.TabIndex = 0;
            this.treeViewKnx.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView1_ItemDrag);
            this.treeViewKnx.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeViewKnx.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView1_DragDrop);
            this.treeViewKnx.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView1_DragOver);
            this.treeViewKnx.DoubleClick += new System.EventHandler(this.treeViewKnx_DoubleClick);
            this.treeViewKnx.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView1MouseUp);
            // 
            // KnxView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.treeViewKnx);
            this.MinimumSize = new System.Drawing.Size(50, 50);
            this.Name = "KnxView";
            this.Size = new System.Drawing.Size(303, 303);
            this.ResumeLayout(false);
        }

    }
}
