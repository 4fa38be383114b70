/*
 * Connects the DMX tree view to the data layer: it builds a NodePropertyDmx tree from the data
 * root through DmxDataConverter, shows it, and reacts to context menu choices, double clicks,
 * selection and drag and drop. Menu and double-click actions open a modal window for the chosen
 * item and then pass it to MainLogic. A drop runs through Validate, which also sets the drag mode,
 * and then either links a KNX group address to a DMX object or moves a DMX group. After a change,
 * RefreshTree rebuilds the whole DMX tree and the KNX tree is refreshed through MainLogic.
 * Selection changes are pushed to registered observers.
 */
using System.Collections.Generic;
using ZALNOVIO.ETT.Language;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.General;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Common;
using WelraTia.Ett.Logic.GuiInterfaces;


namespace WelraTia.Ett.Logic.Presenter
{
    /// <summary>
    /// Presenter for DmxView
    /// </summary>
    /// <remarks>
    /// The name is View but it presents the DmxView
    /// </remarks>
    public class DmxViewPresenter 
    {
        IDmxView m_View;
        DataConnector m_DataConnector;
        DataConnectorDmx m_DataConnectorDmx;
        DmxDataConverter m_DmxDataConverter;
        ContextMenuItem m_ContextMenuT;
        MainLogic m_MainLogic;
        DmxData dmxData = new DmxData();
        GroupAddressMode m_Gam;
        /// <summary>
        /// Last item the view reported as selected; updated only in AfterSelected.
        /// </summary>
        object m_SelectedItem;
        /// <summary>
        /// Observers told about selection changes; List allows the same observer to be added twice.
        /// </summary>
        List<IDmxObserver> m_Observers = new List<IDmxObserver>();

        /// <summary>
        /// Get and set the GroupAdressMode
        /// </summary>
        public GroupAddressMode Gam
        {
            get
            {
                return this.m_Gam;
            }
            set
            {
                // The setter pushes the mode to the view as well, so presenter and view hold the
                // same value.
                this.m_Gam = value;
                this.m_View.Gam = value;
            }
        }

        /// <summary>
        /// Write-only: the view shows master mode only for Master, every other mode clears it.
        /// </summary>
        public DmxGatewayMode GatewayMode
        {
            set
            {
                if (value == DmxGatewayMode.Master)
                {
                    m_View.SetMaster(true);
                }
                else
                {
                    m_View.SetMaster(false);
                }
            }
        }

        public object SelectedItem
        {
            get
            {
                return m_SelectedItem;
            }
        }

        #region CTor

        /// <summary>
        /// Takes the shared DataConnector and DataConnectorDmx instances and registers with
        /// MainLogic; Gam keeps its default until set, and DataFromModel and RefreshTree pass that
        /// value to the converter.
        /// </summary>
        public DmxViewPresenter(IDmxView dmxView)
        {
            m_View = dmxView;

            m_DataConnector = DataConnector.GetInstance();
            m_DataConnectorDmx = DataConnectorDmx.GetInstance();
            m_DmxDataConverter = new DmxDataConverter();
            m_MainLogic = (MainLogic)MainLogic.GetInstance;
            m_MainLogic.RegisterObject(this);

        }
        #endregion

        public void DataFromModel()
        {
            // Builds the node tree for the current Gam; unlike RefreshTree it does not update the
            // physical address shown.
            NodePropertyDmx nodePropertyDmx = m_DmxDataConverter.NpFromDmxData(this.m_DataConnector.GetDataRoot(), this.Gam);
            m_View.ShowData(nodePropertyDmx);
        }

        public void ContextMenuAction()
        {
            m_ContextMenuT = m_View.GetSelectedContextMenuItem();

            // Delete-limits asks for confirmation here, then the item still goes on to the modal
            // window and the MainLogic dispatch below like every other item.
            if (m_ContextMenuT.DmxTyp == ContextMenuItem.CmDmxTyp.CmDmxDeleteLimits)
            {
                DeleteLimits();
            }
            else
            if (Gam == GroupAddressMode.FreeLayer &&
                m_ContextMenuT.DmxTyp == ContextMenuItem.CmDmxTyp.CmDmxSubGroupEdit)
            {
                // In free-layer mode a sub-group edit is rewritten to a sub-range edit before the
                // window opens, so both the window and MainLogic see the range variant.
                m_ContextMenuT.DmxTyp = ContextMenuItem.CmDmxTyp.CmDmxSubRangeEdit;
            }

            m_View.ShowModalWindow(m_ContextMenuT);
            m_MainLogic.DmxContextMenuAction(m_ContextMenuT);
        }

        private void DeleteLimits()
        {
            string text = NotifyHelper.Translate("DELETE_ALL_LIMITS");
            string caption = NotifyHelper.Translate("DELETE_ALL_LIMITS_CAPTION");
            // Limits are removed and the tree redrawn only when the user answers yes.
            if (m_View.ShowYesNoNotification(text, caption))
            {
                m_DataConnector.RemoveLimits();
                m_MainLogic.RefreshDmxTree();
            }
        }
        public void DoubleClick()
        {
            // The view supplies a menu item for the double-clicked node, which is then handled the
            // same way as a context menu choice.
            m_ContextMenuT = m_View.GetDoubleClickInfo();
            m_View.ShowModalWindow(m_ContextMenuT);
            m_MainLogic.DmxContextMenuAction(m_ContextMenuT);
        }
        public void AfterSelected()
        {
            // Observers are notified after the field is updated, so they can read SelectedItem.
            m_SelectedItem = m_View.GetSelectedItem();
            NotifyObservers();
        }
        public void SetTransmitting(ContextMenuItem contextMenuT)
        {
            // Expects the clicked node to be a KNX address whose parent node holds the owning
            // KnxObjectData; a data object of another type throws InvalidCastException on these
            // casts.
            KnxObjectData knxObjData = (KnxObjectData)contextMenuT.NodePropertyDmx.ParentNode.DataObject;
            KnxAddressData knxAddrData = (KnxAddressData)contextMenuT.NodePropertyDmx.DataObject;
            this.m_DataConnector.SetKnxObjDataTransmAddressData(knxObjData, knxAddrData);
            RefreshTree();
        }
        /// <summary>
        /// Removes the deleted address from every channel, master and limit object, then redraws
        /// the DMX tree.
        /// </summary>
        internal void DeleteAllSubGrRefs(KnxAddressData deleteObj)
        {
            m_DataConnector.RemoveAllAssociatedAddresses(deleteObj);
            RefreshTree();
        }
        internal void RefreshTree()
        {
            // The whole tree is rebuilt from the data root rather than patched, and the physical
            // address text is refreshed along with it.
            NodePropertyDmx node = this.m_DmxDataConverter.NpFromDmxData(m_DataConnector.GetDataRoot(),m_Gam);
            DataRoot dRoot = this.m_DataConnector.GetDataRoot();
            m_View.SetPhysicalAddress(AddressCalc.PhysicalAddressAsString(dRoot.ProjData.PhysicalAddress));
            m_View.RefreshDataInvoke(node);
        }
        internal void Translate()
        {
            m_View.Translate();
            // Static view texts are translated first; then the converter's text collection is
            // translated through the view and stored back, so the rebuilt tree uses the new texts.
            ETTTranslatedTextCollection col = m_View.Translate(m_DmxDataConverter.GetTextCollection());
            m_DmxDataConverter.SetTextCollection(col);
            RefreshTree();
        }


        public void View_doDragDropWork()
        {
            DragDrop dragData = m_View.Presenter_getDragData();
            // Validate runs again here because it sets DDMode as a side effect, and the branch
            // below depends on that mode.
            if (this.Validate(dragData))
            {
                if (dragData.DDMode == DragDropMode.AssociateGroupAddress)
                {
                    AssociateGroupAddress(dragData);
                }
                else if (dragData.DDMode == DragDropMode.MoveDmxGroup)
                {
                    MoveDmxGroup(dragData);
                }
            }
        }

        private void MoveDmxGroup(DragDrop o)
        {
            NodePropertyDmx sourceDmx = null;
            NodePropertyDmx destDmx = null;

            // Validate has already checked that both nodes are DMX group nodes, so their
            // DataObject is cast to DmxGroupData.
            sourceDmx = (NodePropertyDmx)o.Source;
            destDmx = (NodePropertyDmx)o.Destination;

            DmxGroupData source = (DmxGroupData)sourceDmx.DataObject;
            DmxGroupData destination = (DmxGroupData)destDmx.DataObject;
            // Both trees are redrawn only when the move succeeds; a refused move changes nothing
            // and shows no notice.
            if (m_DataConnectorDmx.MoveGroupData(source, destination))
            {
                RefreshTree();
                m_MainLogic.RefreshKnxTree();
            }
        }

        private void AssociateGroupAddress(DragDrop o)
        {
            NodePropertyKnx sourceKnx = null;
            NodePropertyDmx destDmx = null;
            KnxObjectData objectData = null;

            sourceKnx = (NodePropertyKnx)o.Source;
            destDmx = (NodePropertyDmx)o.Destination;

            bool isSaved = false;

            KnxAddressData knxAdr = m_DataConnector.GetAdressDataFromAdress(sourceKnx.FullAddress);

            // Target object: a drop on an address node under a DMX object uses the parent's
            // object, a limit item uses its output object, and a DMX object node uses its own
            // data.
            if (destDmx.ParentNode.Typ == DmxTyp.DmxObj)
            {
                objectData = (KnxObjectData)destDmx.ParentNode.DataObject;
            }
            else if (destDmx.Typ == DmxTyp.LimitItem)
            {
                objectData = ((LimitsData)destDmx.DataObject).LimitOutputObj;
            }
            else if (destDmx.Typ == DmxTyp.DmxObj)
            {
                objectData = (KnxObjectData)destDmx.DataObject;
            }

            if (isSaved = m_DataConnector.KnxObjDataAddKnxAddressData(objectData, knxAdr))
            {
                // jetzt noch, falls notwendig KnxAdresse zu TransmitAddress machen
                if (objectData.AssociatedKnxAdressList.Count == 1)
                {
                    // A count of 1 after adding means this is the object's only address, so it
                    // also becomes the transmit address; later additions leave the transmit
                    // address unchanged.
                    m_DataConnector.SetKnxObjDataTransmAddressData(objectData, knxAdr);
                }

                // The address takes on the object's DPT, e.g. an address with no DPT dropped onto
                // a Dimmer object becomes Dimmer.
                knxAdr.Dpt = objectData.Dpt;
            }

            if (isSaved)
            {
                RefreshTree();
                m_MainLogic.RefreshKnxTree();
            }
            else
            {
                m_View.showNotification(NotifyHelper.Translate("NOT_SAVED_NOTIFICATION"));
            }
        }
        public void DragCheck()
        {
            DragDrop o = m_View.Presenter_getDragData();

            // Only reports to the view whether the drop is allowed; the DDMode set by Validate is
            // worked out again at drop time.
            m_View.Presenter_setCheckResult(Validate(o));
        }

        internal void RegisterObserver(IDmxObserver observer)
        {          
            // No duplicate check: an observer registered twice is notified twice per selection,
            // and each Unregister call removes one entry.
            this.m_Observers.Add(observer);
        }

        internal void UnregisterObserver(IDmxObserver observer)
        {
            this.m_Observers.Remove(observer);
        }

        private bool Validate(DragDrop o)
        {
            // Association is tested first; a drag matching neither rule keeps its DDMode unchanged
            // and is refused.
            if (ValidateDragGroupAddress(o))
            {
                o.DDMode = DragDropMode.AssociateGroupAddress;
                return true;
            }
            else
                if (ValidateDragMoveDmxGroup(o))
                {
                    o.DDMode = DragDropMode.MoveDmxGroup;
                    return true;
                }
                else
                    return false;
        }

        private bool ValidateDragMoveDmxGroup(DragDrop o)
        {
            bool bSource = false;
            bool bDest = false;
            
            NodePropertyDmx source = null;
            NodePropertyDmx dest = null;

            // Both ends must be DMX group nodes; a KNX source or any other node type fails.
            if (o.Source is NodePropertyDmx)
            {
                source = (NodePropertyDmx)o.Source;
                if (source.Typ == DmxTyp.DmxGroup)
                {
                    bSource = true;
                }
            }

            if (o.Destination is NodePropertyDmx)
            {
                dest = (NodePropertyDmx)o.Destination;
                if (dest.Typ == DmxTyp.DmxGroup)
                {
                    bDest = true;
                }
            }

            if (bSource == true &&
                bDest == true)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Validate if the drag should be allowed
        /// </summary>
        private bool ValidateDragGroupAddress(DragDrop o)
        {
            bool validate = false;
            bool bSource = false;
            bool bDest = false;
            NodePropertyKnx source = null;
            NodePropertyDmx dest = null;
            KnxObjectData objectData = null;
            KnxAddressData knxAddressData = null;
            KnxAddressData sourceAddressData = null;

            Dpt dptSource = Dpt.None;
            Dpt dptDest = Dpt.None;

            if (o.Source is NodePropertyKnx)
            {
                source = (NodePropertyKnx)o.Source;
                // Only KNX sub-group or referenced sub-group nodes can be dragged; their DPT comes
                // from the stored address data.
                if (source.Typ == RangeTyp.SubGroup ||
                    source.Typ == RangeTyp.ReferencedSubGroup)
                {
                    sourceAddressData = m_DataConnector.GetAdressDataFromAdress(source.FullAddress);
                    dptSource = sourceAddressData.Dpt;
                    bSource = true;
                }
            }

            if (o.Destination is NodePropertyDmx)
            {
                dest = (NodePropertyDmx)o.Destination;
                // Valid targets are an address node under an object (KnxGroup or KnxGroupTransm),
                // a DMX object, or a limit item, whose DPT is taken from its output object.
                if (dest.Typ == DmxTyp.KnxGroup ||
                    dest.Typ == DmxTyp.KnxGroupTransm)
                {
                    knxAddressData = (KnxAddressData)dest.DataObject;
                    dptDest = knxAddressData.Dpt;
                    bDest = true;
                }
                else
                    if (dest.Typ == DmxTyp.DmxObj)
                    {
                        objectData = (KnxObjectData)dest.DataObject;
                        dptDest = objectData.Dpt;
                        bDest = true;
                    }
                    else if (dest.Typ == DmxTyp.LimitItem)
                    {
                        objectData = ((LimitsData)dest.DataObject).LimitOutputObj;
                        dptDest = objectData.Dpt;
                        bDest = true;
                    }
            }

            if (bDest == true && bSource == true)
            {
                // A source without a DPT is accepted on any valid target, with no duplicate check.
                if (dptSource == Dpt.None)
                {
                    validate = true;
                }
                else
                    if (dptSource == dptDest)
                    {
                        // For an address target the object is its parent node's data, so the
                        // duplicate check always runs against the owning object's list.
                        if (knxAddressData != null)
                        {
                            objectData = (KnxObjectData)dest.ParentNode.DataObject;
                        }

                        // Reference comparison refuses an address the object already holds; e.g. a
                        // Dimmer address on a Schalter object fails the DPT test, while on a
                        // Dimmer object it passes unless already linked.
                        foreach (KnxAddressData addrData in objectData.AssociatedKnxAdressList)
                        {
                            if (sourceAddressData == addrData)
                            {
                                return false; // die zu verknüpfende Adresse ist schon verknüpft.
                            }
                        }

                        validate = true;
                    }
            }

            return validate;
        }


        /// <summary>
        /// Notify all observers, that something has changed in the Data
        /// </summary>
        private void NotifyObservers()
        {
            // Called only from AfterSelected; observers are told in registration order.
            foreach (IDmxObserver observer in m_Observers)
            {
                observer.DmxNotification();
            }
        }

    }
}
