using System;
using System.Collections.Generic;
using ZALNOVIO.ETT.Core.Logging;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Data.Knx;
using WelraTia.Ett.Logic.GuiInterfaces;
using WelraTia.Ett.Validation;

namespace WelraTia.Ett.Logic.Presenter
{
    #region Klasse Definition : KnxViewPresenter

    /// <summary>
    /// Präsentierer für die KNX-Ansicht.
    /// </summary>
    public class KnxViewPresenter
    {
        #region Member

        /// <summary>
        /// Statischer Verweis auf diese Klasse. Singelton.
        /// </summary>
        private static KnxViewPresenter m_Presenter;

        /// <summary>
        /// Ausgewähltes Objekt im Tree / Element aus <see cref="DataRoot.KnxDatas"/>.
        /// </summary>
        private object m_SelectedItem;

        internal object SelectedItem
        {
            get { return m_SelectedItem; }
        }

        /// <summary>
        /// Die MainLogic
        /// </summary>
        private IMainLogic m_MainLogic;

        /// <summary>
        /// Verweis auf Schnttstelle der KNX-Ansicht.
        /// </summary>
        private IKnxView m_KnxView;

        /// <summary>
        /// KNX Beobachter.
        /// </summary>
        private List<IKnxObserver> m_Observers = new List<IKnxObserver>();

        /// <summary>
        /// KNX <see cref="DataRoot"/>
        /// </summary>
        private DataRoot m_DataRoot;

        /// <summary>
        /// Validierungsobjekt.
        /// </summary>
        private KnxValidator m_KnxValidator;

        /// <summary>
        /// Singelton ... dataConnector.
        /// </summary>
        private DataConnector m_DataConnector;

        /// <summary>
        /// Aktuelle Adressierungsart.
        /// </summary>
        private GroupAddressMode m_Gam;

        /// <summary>
        /// Die bei einem Doubleclick ausgelöste Aktion.
        /// </summary>
        private ContextMenuItem m_ContextMenuT;

        /// <summary>
        /// Enthällt die KnxData die zu löschen sind
        /// </summary>
        private KnxAddressData m_KNX = new KnxAddressData();

        #endregion

        #region Konstruktor, Init

        /// <summary>
        /// Initialisierung dieses Präsentierer.
        /// </summary>
        public KnxViewPresenter(IKnxView knxView)
        {
            // The view is stored before anything else because the mode assignment below and the
            // event hookup both go through it.
            m_KnxView = knxView;
            // The stored setting is cast straight to the enum; its integer values must match
            // GroupAddressMode.
            m_Gam = (GroupAddressMode) General.Default.GROUP_ADR_MODE;
            m_KnxView.GrpAddrMode = m_Gam;
            // Publishes this instance through GetInstance; until a presenter has been constructed
            // GetInstance returns null, and a second construction replaces the first.
            m_Presenter = this;
            m_DataConnector = DataConnector.GetInstance();
            m_KnxValidator = new KnxValidator();
            m_MainLogic = MainLogic.GetInstance;
            // From here on, view events arrive in EventReceiver, so every field that handler reads
            // must already be set.
            knxView.OnCommunication += EventReceiver;

            m_MainLogic.RegisterObject(this);
        }

        #endregion
        #region Methoden .. Ihhglu ;-)

        /// <summary>
        /// Ruft die Daten aus dem Projektbaum vom <see cref="DataConnector"/>
        /// auf und setzt das Ergebnis an <see cref="IKnxView"/>.ShowData.
        /// </summary>
        public void DataFromModel()
        {
            // Re-reads the data root so that later conversions, SetGroupAdressMode and the move
            // methods work on the same object the tree shows.
            m_DataRoot = m_DataConnector.GetDataRoot();
            m_KnxView.ShowData(KnxDataConverter.NpFromKnxData(m_DataRoot, m_Gam));
        }

        /// <summary>
        /// Ruft <see cref="IKnxView"/>.GetSelectedItem auf .. weidert das Ergebnis an die
        /// benachrichtigung der Observer weiter.
        /// </summary>
        public void AfterSelected()
        {
            m_SelectedItem = m_KnxView.GetSelectedItem();
            NotifyObservers();
        }

        /// <summary>
        /// Methode Singelton.
        /// </summary>
        public static KnxViewPresenter GetInstance()
        {
            return m_Presenter;
        }

        /// <summary>
        /// Methode für die Simulation des <see cref="DragDrop"/> Vorgangs im
        /// <see cref="IKnxView"/>. Holt sich die <see cref="DragDrop"/> vom
        /// <see cref="IKnxView"/> und schaut ob die Quelle auf das Ziel passt.
        /// Das Ergebnis wird an <see cref="IKnxView"/>.Presenter_setCheckResult gesetzt.
        /// </summary>
        public void DragCheck()
        {
            // The view must hand back a DragDrop instance; any other object makes this cast throw.
            var dragDrop = (DragDrop)m_KnxView.Presenter_getDragData();
            m_KnxView.Presenter_setCheckResult(Validate(dragDrop));
        }

        /// <summary>
        /// Methode für den Simulation des <see cref="DragDrop"/> Vorgangs im
        /// <see cref="IKnxView"/>. Hohlt sich die Zu-, und Ziel aus der
        /// <see cref="DragDrop"/> vom <see cref="IKnxView"/> und ruft ein passendes
        /// Verarbeitungsmethode auf.
        /// </summary>
        public void View_doDragDropWork()
        {
            var dragDrop = (DragDrop)m_KnxView.Presenter_getDragData();

            // Dispatch depends on both the dragged node type and the current address mode. Only
            // mid groups in three-layer mode and subgroups in two- or three-layer mode cause any
            // change; every other combination does nothing.
            if (dragDrop.SourceNodeProperty.Typ == RangeTyp.MidGroup &&
                m_Gam == GroupAddressMode.TrippleLayer)
            {
                MidGroupMove();
            }
            else if ((dragDrop.SourceNodeProperty.Typ == RangeTyp.SubGroup ||
                      dragDrop.SourceNodeProperty.Typ == RangeTyp.ReferencedSubGroup) &&
                     (m_Gam == GroupAddressMode.TrippleLayer))
            {
                // Three-layer and two-layer subgroups take the same path; the mode is read again
                // inside the move methods.
                DoSingleDDWork();
            }
            else if ((dragDrop.SourceNodeProperty.Typ == RangeTyp.SubGroup ||
                      dragDrop.SourceNodeProperty.Typ == RangeTyp.ReferencedSubGroup) &&
                     (m_Gam == GroupAddressMode.DoubleLayer))
            {
                DoSingleDDWork();
            }
            else if ((dragDrop.SourceNodeProperty.Typ == RangeTyp.SubGroup ||
                      dragDrop.SourceNodeProperty.Typ == RangeTyp.ReferencedSubGroup) &&
                     (m_Gam == GroupAddressMode.FreeLayer))
            {
                //nichts tun
            }
            else if (dragDrop.SourceNodeProperty.Typ == RangeTyp.FreeGroup && m_Gam == GroupAddressMode.FreeLayer)
            {
            }
        }

        /// <summary>
        /// Diese Methode wird durch <see cref="IKnxView"/>.DataGridView_CellMouseDoubleClick
        /// aufgerufen, sobald der Benutzer eine Zelle doppelt anklickt.
        /// Wir holen uns die Informationen für den Verzweig vom Kontextmenu aus <see cref="IKnxView"/>.GetDoubleClickInfo
        /// und versenden anschliessend weiter.
        /// </summary>
        public void DoubleClick()
        {
            // The double-click item is kept in the field because ContextMenuAction takes no
            // parameter and reads m_ContextMenuT.
            m_ContextMenuT = m_KnxView.GetDoubleClickInfo();
            ContextMenuAction();
        }

        #endregion
        #region Funktionen, welche vom DataConnector verwendet werden

        /// <summary>
        /// Registiert einen Observer in der Observerliste.
        /// </summary>
        internal void RegisterObserver(IKnxObserver observer)
        {
            // Duplicates are not filtered, so an observer registered twice is notified twice per
            // selection.
            m_Observers.Add(observer);
        }

        /// <summary>
        /// Entfernt einen Observer aus der Observerliste.
        /// </summary>
        internal void UnregisterObserver(IKnxObserver observer)
        {
            m_Observers.Remove(observer);
        }

        #endregion
        #region Funktionen welche vom MainLogic-Bereich aufgerufen werden

        /// <summary>
        /// Setzt eine neue Adressierungsart.
        /// </summary>
        internal void SetGroupAdressMode(GroupAddressMode gam)
        {
            m_Gam = gam;
            // Uses m_DataRoot as loaded by the last DataFromModel or RefreshTree call and does not
            // reload it.
            m_KnxView.RefreshDataInvoke(KnxDataConverter.NpFromKnxData(m_DataRoot, gam), m_Gam);
        }

        #endregion


        #region Methoden welche von DoSingleDDWork aufgerufen werden

        /// <summary>
        /// Integriert einen Datenpunkt in einen zweiten dritt-Ebenen Baum.
        /// </summary>
        /// <param name="dragDrop">
        /// Datenstrzuktur für in welecher alle ... nun ja ... Information von 
        /// dem 'Drag and Drop' Vorgang steht.
        /// </param>
        /// <param name="destinationKnxAdress">
        /// Die Zieladresse als KnxDatenstruktur.
        /// </param>
        private void Integrieren(DragDrop dragDrop, KnxAddressData destinationKnxAdress)
        {
            // The source entry is fetched by its full address, and that same address is later
            // removed.
            ushort sAddr = dragDrop.SourceNodeProperty.FullAddress;
            ushort dAddr = dragDrop.DestinationNodeProperty.FullAddress;
            Dpt dest = destinationKnxAdress.Dpt;
            // holen uns also das Quellkonstrukt
            KnxAddressData source = m_DataConnector.GetAdressDataFromAdress(sAddr);

            // wir tragen in das Zielkonstrukt die Quelldpt ein ..
            if (dest == Dpt.None)
            {
                // The destination takes the source's data type only when it has none, so a typed
                // destination keeps its own type.
                destinationKnxAdress.Dpt = (Dpt)dragDrop.SourceNodeProperty.Dpt;
            }

            // wir ersetzten im Ziel Adr Baum die Addr. für alle Obj. .. 
            m_DataConnector.ChangeBoundedObjects(destinationKnxAdress, sAddr);

            // Entfern wir den Quelladr. eintrag
            m_DataConnector.RemoveAdressData(sAddr);

            // ja dann Refreshen wir mal ...
            m_KnxView.RefreshDataInvoke(KnxDataConverter.NpFromKnxData(m_DataRoot, m_Gam), m_Gam);
        }

        /// <summary>
        /// Meldet an den Benutzer das es ungleiche Datentypen sind.
        /// </summary>
        /// <param name="dragDrop">
        /// Datenstrzuktur für in welecher alle ... nun ja ... Information von 
        /// dem 'Drag and Drop' Vorgang steht.
        /// </param>
        /// <param name="destinationKnxAdress">
        /// Die Zieladresse als KnxDatenstruktur.
        /// </param>
        private void IntegrierenMitSicherheitsabfrage(DragDrop dragDrop, KnxAddressData destinationKnxAdress)
        {
            m_KnxView.ShowDialog("Ungleiche Typen!");
        }

        /// <summary>
        /// Integriert einen Datenpunkt Adresse in einen <see cref="DataRoot.KnxDatas"/>-Baum.
        /// </summary>
        private void Verschieben(DragDrop dragDrop)
        {
            // Address is the source node's own part of the address, while FullAddress is the
            // parent's full address; their sum forms the new full address below.
            var sAddr = dragDrop.SourceNodeProperty.Address;
            ushort dAddr = dragDrop.DestinationNodeProperty.FullAddress;

            ushort sAdrVoll = dragDrop.SourceNodeProperty.FullAddress;
            // Worked example: destination full address 2048 plus source sub address 5 gives 2053.
            // The ushort cast wraps a sum above 65535.
            ushort newFullAddr = (ushort)(dAddr + sAddr);

            // A null result means the data connector refused the new address, and nothing is
            // changed.
            var newKad = m_DataConnector.ChangeAdressFromAdressData(sAdrVoll, newFullAddr);

            if (newKad != null)
            {
                m_DataConnector.ChangeBoundedObjects(newKad, sAdrVoll);

                // Surrounding ranges are rebuilt for the new address before the tree is redrawn,
                // so the view shows the updated ranges.
                m_DataConnector.BuildSurrRanges(newFullAddr);
                m_KnxView.RefreshDataInvoke(KnxDataConverter.NpFromKnxData(m_DataRoot, m_Gam), m_Gam);
                ((MainLogic)(m_MainLogic)).RefreshDmxTree();
            }
            else
            {
                m_KnxView.ShowDialog("Not valid!");
            }
        }

        /// <summary>
        /// Die einzelnen Schritte zum verschieben einer Adressmittelgruppe in dem
        /// dritt-Ebenen Model.
        /// </summary>
        private void MidGroupMove()
        {
            bool exists = false;
            DragDrop dragDrop = (DragDrop)m_KnxView.Presenter_getDragData();
            ushort dest = dragDrop.DestinationNodeProperty.FullAddress;

            // holen uns die quelle ..
            KnxRangeData source = m_DataConnector.GetRangeDataMid3LayerByAdress(dragDrop.SourceNodeProperty.FullAddress);

            // und das ziel ..
            KnxRangeData destination = m_DataConnector.GetRangeDataMain3LayerByAdress(dest);

            // Checks whether the destination main group already holds a mid group with the same
            // number as the dragged one.
            foreach (KeyValuePair<ushort, KnxRangeData> item in destination.Childelements)
            {
                if (item.Value.MidGroup == dragDrop.SourceNodeProperty.Address)
                {
                    exists = true;
                }
            }

            if (!exists)
            {
                MoveMidGroup(source, destination);
            }
            else
            {
                var result = m_KnxValidator.MoveValidate(source, destination, 256);
            }
        }

        /// <summary>
        /// Methode um die einzelnen Schritte zur validierung und des (wenn) erlaubten
        /// verschiebens einer Adressmittelgruppe in dem dritt-Ebenen Model (wenn das erlaubt).
        /// </summary>
        /// <param name="dragDrop">
        /// Datenstrzuktur für in welecher alle ... nun ja ... Information von 
        /// dem 'Drag and Drop' Vorgang steht.
        /// </param>
        private void CheckMidGroupMove(DragDrop dragDrop)
        {
        }

        /// <summary>
        /// Verschiebt die Mittelgruppe aus dem Quell-Baum
        /// in das Ziel-Baum. Die Validierung das der
        /// Zielbaum für das verschieben 'bereit' ist wird als extern angenommen.
        /// </summary>
        /// <param name="source">
        /// Erwartet ein <see cref="KnxRangeData"/> welche die Quellhauptgruppe
        /// representiert.
        /// </param>
        /// <param name="dest">
        /// Erwartet ein <see cref="KnxRangeData"/> welche die Zielhauptgruppe
        /// representiert. Dieser <see cref="KnxRangeData"/> ist als 'Clean' .. wie 
        /// gesagt .. anzusehen.
        /// </param>
        private void MoveMidGroup(KnxRangeData source, KnxRangeData dest)
        {
            // The mid group keeps its number and takes the destination's main part.
            ushort newAddr = (ushort)(dest.StartAddress | WelraTia.Ett.Common.AddressCalc.ClearFromMain(source.StartAddress));
            if (m_DataConnector.MoveMidGroup(source, newAddr, false) != null)
            {
                m_KnxView.RefreshDataInvoke(KnxDataConverter.NpFromKnxData(m_DataRoot, m_Gam), m_Gam);
                ((MainLogic)(m_MainLogic)).RefreshDmxTree();
            }
            else
            {
                m_KnxView.ShowDialog("Not valid!");
            }
        }

        /// <summary>
        /// Verweigst je nach Workflow den Zugriff oder Integriert die Objecte
        /// hinzu.
        /// </summary>
        private void DoSingleDDWork()
        {
            DragDrop dragDrop = (DragDrop)m_KnxView.Presenter_getDragData();

            // The target is the address the source would have under the destination: source sub
            // address plus destination full address. A hit means that address is already used, and
            // the dragged entry is merged into it; a miss means a plain move.
            KnxAddressData destinationAdressDatas = m_DataConnector.GetAdressDataFromAdress((ushort)(dragDrop.SourceNodeProperty.Address + dragDrop.DestinationNodeProperty.FullAddress));
            if (null != destinationAdressDatas)
            {
                // A source without a data type cannot be merged into an existing address, so the
                // user only gets a message.
                if (dragDrop.SourceNodeProperty.Dpt != SimpleDpt.None)
                {
                    if (destinationAdressDatas.Dpt != Dpt.None)
                    {
                        // The two enums are compared through their integer values, so Dpt and
                        // SimpleDpt must share numbering.
                        if ((int)destinationAdressDatas.Dpt == (int)dragDrop.SourceNodeProperty.Dpt)
                        {
                            Integrieren(dragDrop, destinationAdressDatas);
                        }
                        else
                        {
                            IntegrierenMitSicherheitsabfrage(dragDrop, destinationAdressDatas);
                        }
                    }
                    else
                    {
                        Integrieren(dragDrop, destinationAdressDatas);
                    }
                }
                else
                {
                    m_KnxView.ShowDialog("Gruppe bereits vorhanden!");
                }
            }
            else
            {
                Verschieben(dragDrop);
            }
        }

        #endregion
        #region Verschiedenen Regeln
        /// <summary>
        /// Methode der Validierung die im dritt-Ebenen Model ausgeführt wird.
        /// </summary>
        private bool DoValidation3Layer(DragDrop dragDrop, DataRoot dataRoot)
        {
            if (dragDrop.SourceNodeProperty.Typ == RangeTyp.SubGroup)
            {
            }

            return true;
        }

        /// <summary>
        /// Methode der Validierung die im zwei-Ebenen .. frei-Model ausgeführt wird.
        /// </summary>
        private bool Validate(DragDrop o)
        {
            // A drop is accepted only one level above the source, for example a level-3 node onto
            // a level-2 node, and not onto its current parent, since that would not change
            // anything.
            if (o.SourceLevel - 1 == o.DestinationLevel)
            {
                return !o.DestinationIsSourceParent;
            }

            return false;
        }
        #endregion
        #region Helper

        /// <summary>
        /// Benachrichrigt alle Observer.
        /// </summary>
        private void NotifyObservers()
        {
            // Iterates the live list; an observer that registers or unregisters inside
            // KnxNotification changes the collection and makes the loop throw.
            foreach (IKnxObserver item in m_Observers)
            {
                item.KnxNotification();
            }
        }

        /// <summary>
        /// Führt alle Arten der Kontextmenueszweige aus
        /// </summary>
        private void ContextMenuAction()
        {
            // Any exception, including the one for an unknown menu type, is logged and swallowed,
            // so the view never sees a failure from here.
            try
            {
                switch (m_ContextMenuT.Typ)
                {
                    case ContextMenuItem.TypEnum.AddRange:
                        m_KnxView.ShowAddKnxFreeRange();
                        m_MainLogic.KnxContextMenuAction(m_ContextMenuT);
                        break;

                    case ContextMenuItem.TypEnum.AddAdress:
                        m_KnxView.ShowAddKnxFreeRange();
                        m_MainLogic.KnxContextMenuAction(m_ContextMenuT);
                        break;

                    case ContextMenuItem.TypEnum.AddRoot:
                        // In free-layer mode a new root is a free range; in the layered modes it
                        // is a group.
                        if (m_Gam == GroupAddressMode.FreeLayer)
                        {
                            m_KnxView.ShowAddKnxFreeRange();
                            m_MainLogic.KnxContextMenuAction(m_ContextMenuT);
                        }
                        else
                        {
                            m_KnxView.ShowAddKnxGroup();
                            m_MainLogic.KnxContextMenuAction(m_ContextMenuT);
                        }

                        break;

                    case ContextMenuItem.TypEnum.Add:
                        m_KnxView.ShowAddKnxGroup();
                        m_MainLogic.KnxContextMenuAction(m_ContextMenuT);
                        break;

                    case ContextMenuItem.TypEnum.Edit:
                        m_KnxView.ShowEditKnxGroup();
                        m_MainLogic.KnxContextMenuAction(m_ContextMenuT);
                        break;

                    case ContextMenuItem.TypEnum.EditRange:
                        m_KnxView.ShowEditKnxRange();
                        m_MainLogic.KnxContextMenuAction(m_ContextMenuT);
                        break;


                    case ContextMenuItem.TypEnum.Delete:
                        m_KnxView.ShowDeleteKnxGroup();
                        m_MainLogic.KnxContextMenuAction(m_ContextMenuT);
                        break;

                    default:
                        throw new GeneralLogicException(m_ContextMenuT.Typ.ToString());
                }
            }
            catch (Exception e)
            {
                ETTLog.Instance.WriteLine(ETTLogLevel.Error, e.StackTrace);
                ETTLog.Instance.WriteLine(ETTLogLevel.Error, e.Message);
            }
        }

        /// <summary>
        /// Event Receiver für das deligierte Event von KnxView.EventReciever.
        /// </summary>
        private void EventReceiver(object sender, ComunicationEventArgs e)
        {
            switch (e.EventType)
            {
                case ComunicationEventArgs.eventType.AddItem:
                    // The add button goes straight to MainLogic as an AddRoot action and skips the
                    // dialog shown by ContextMenuAction.
                    m_MainLogic.KnxContextMenuAction(new ContextMenuItem(ContextMenuItem.TypEnum.AddRoot));
                    break;

                case ComunicationEventArgs.eventType.AfterSelected:
                    AfterSelected();
                    break;

                case ComunicationEventArgs.eventType.DataFromModel:
                    DataFromModel();
                    break;

                case ComunicationEventArgs.eventType.ContextMenu:
                    m_ContextMenuT = m_KnxView.GetSelectedContextMenuItem();
                    ContextMenuAction();
                    break;

                default:
                    // Unknown event types throw back into the view's event raiser, unlike
                    // ContextMenuAction, which logs instead.
                    throw new GeneralLogicException(string.Empty);
            }
        }

        #endregion

        #region StandartInterface

        /// <summary>
        /// Übersetze die Ansicht in die gewünschte Sprache.
        /// </summary>
        public void Translate()
        {
            m_KnxView.Translate();
        }

        #endregion

        /// <summary>
        /// Removes the deleted address from every channel, master and limit object, then redraws
        /// the KNX tree.
        /// </summary>
        internal void DeleteAllSubGrRefs(KnxAddressData deleteObj)
        {
            m_DataConnector.RemoveAllAssociatedAddresses(deleteObj);
            RefreshTree(m_Gam);
        }

        internal void RefreshTree(GroupAddressMode gam)
        {

            m_DataRoot = m_DataConnector.GetDataRoot();
            
            // The tree is built with the given mode, but the view is told the stored m_Gam, which
            // this method does not update.
            m_KnxView.RefreshDataInvoke(KnxDataConverter.NpFromKnxData(m_DataRoot, gam), m_Gam);


        }
    }

    #endregion
}
