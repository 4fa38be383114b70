/*
 * Links the main window to the MainLogic singleton, mostly by passing calls straight through in
 * both directions. After the window is shown, a background thread loads a project: a path given on
 * the command line first, otherwise the last entry of the stored LAST_OPEN_PROJECTS list,
 * otherwise a new Master-mode project. A path that fails to load falls back to a Master project
 * and a notification. SetFilename rebuilds the window caption from the first word of the current
 * caption and the project file name.
 */
#region

using System;
using System.Text;
using System.Threading;
using System.Collections.Generic;
using System.IO;
using ZALNOVIO.ETT.Profile;
using WelraTia.Ett.Data;
using WelraTia.Ett.Data.Dmx;
using WelraTia.Ett.Logic.GuiInterfaces;

#endregion

namespace WelraTia.Ett.Logic.Presenter
{
    public class FormGuiPresenter
    {
        private IFormGui m_FormGui;
        private IMainLogic m_MainLogic;
        private DataConnector m_DCon;
        private ETTProfile m_Profile;

        /// <summary>
        /// Registers with MainLogic so the logic side can reach this presenter.
        /// </summary>
        public FormGuiPresenter(IFormGui _FormGui)
        {
            m_FormGui = _FormGui;
            m_MainLogic = MainLogic.GetInstance;
            m_MainLogic.RegisterObject(this);
            m_DCon = DataConnector.GetInstance();
            m_Profile = ETTProfile.Instance;
        }

        public void ProgramClose()
        {
            m_FormGui.ProgramClose();
        }

        public void Translate()
        {
            m_FormGui.Translate();
            // Retranslating may reset the caption, so the project file name is put back
            // afterwards.
            this.SetFilename(m_DCon.GetDataRoot().ProjData.Filepath);
        }

        public void EnableControls()
        {
            m_FormGui.EnableControls();
        }

        public void DisableControls()
        {
            m_FormGui.DisableControls();
        }

        public void GuiLoad()
        {
            m_MainLogic.GuiLoad();
        }

        public void GuiShown()
        {
            m_MainLogic.GuiShown();

            //Thread fürs Projekt laden
            var loadProject = new Thread(() => this.LoadProject());
            // A background thread doesn't keep the process alive if the window closes while a
            // project is still loading.
            loadProject.IsBackground = true;
            loadProject.Start();
        }

        /// <summary>
        /// Load the last or given Project
        /// </summary>
        private void LoadProject()
        {
            m_FormGui.BusyMouse(true);
            string[] args = m_FormGui.GetArgs();
            // Wenn File als Parameter übergeben wurde, dieses öffnen
            if (args.Length > 0 && ! string.IsNullOrEmpty(args[0])) {
                // Only a project opened from the command line is added to the recent list here.
                if (m_MainLogic.LoadProject(args[0])) {
                    m_MainLogic.FillLastLoadedProjects(args[0]);
                }
                else {
                    m_MainLogic.LoadProject(DmxGatewayMode.Master);
                    m_FormGui.ShowNotification(NotifyHelper.Translate(GetType().Namespace, "REGION_FORM_GUI_PRESENTER", "PROJECT_LOAD_FAIL"));
                }
            }
            else {
                //Last Project loaded
                List<string> lastOpenProjects = m_Profile.GetStringList("LAST_OPEN_PROJECTS");

                if (lastOpenProjects.Count >= 1) {
                    // The last element of the stored list is the one opened.
                    string lastProject = lastOpenProjects[lastOpenProjects.Count - 1];
                    if (!m_MainLogic.LoadProject(lastProject)) {
                        m_MainLogic.LoadProject(DmxGatewayMode.Master);
                        m_FormGui.ShowNotification(NotifyHelper.Translate(GetType().Namespace, "REGION_FORM_GUI_PRESENTER", "PROJECT_LOAD_FAIL"));
                    }
                }
                else {
                    m_MainLogic.LoadProject(DmxGatewayMode.Master);
                }
            }
			m_FormGui.BusyMouse(false);
        }

        public void GuiClosing(ref bool _cancel)
        {
            m_MainLogic.GuiClosing(ref _cancel);
        }

        /// <summary>
        /// The caption keeps only its first space-separated word; "ETT - Old" with path
        /// "C:\p\House.ett" becomes "ETT - House", and an empty path leaves "ETT".
        /// </summary>
        internal void SetFilename(string filePath)
        {
            var ettName = m_FormGui.GetActualCaption();

            var caption = ettName.Split(new char[]{' '},StringSplitOptions.RemoveEmptyEntries);
            string name = Path.GetFileNameWithoutExtension(filePath);

            var builtCaption = new StringBuilder();
            builtCaption.Append(caption[0]);
            if (name != string.Empty) {
                builtCaption.Append(" - ");    
            }
            builtCaption.Append(name);
            m_FormGui.SetCaption(builtCaption.ToString());
        }
    }
}
