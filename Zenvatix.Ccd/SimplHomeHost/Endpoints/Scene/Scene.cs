/*
 * Represents one named scene held by a SceneManagerEndpoint. RegisterScene records the name, type
 * and parent id and then passes the scene to ultaCcd.Orphans.Orphanage.Register. The manager's
 * Adopt calls ConnectManager and stores the scene under its name. After that, SetAsActivated and
 * SetAsDeactivated send state through the manager. The manager calls DevHandleActivate and
 * DevHandleDeactivate to fire the SIMPL+ callbacks when a trigger or exit command names this
 * scene.
 */
using Crestron.SimplSharp;
using System;
using System.Collections.Generic;
using Zenvatix.Ccd.SimplHost;
using Zenvatix.Ccd.SimplHost.Orphanages;
using Zenvatix.Ccd.SimplProtocol.Enums;

namespace Zenvatix.Ccd.SimplHomeHost.Endpoints.Scene
{
    /// <summary>
    /// The scene name is the key the manager uses both to route incoming commands and to label
    /// outgoing status, so it has to be unique within one manager.
    /// </summary>
    public class Scene : IChild
    {
        private SceneManagerEndpoint sceneManager;

        private SPlusEmptyDelegate activate;
        private SPlusEmptyDelegate deactivate;

        public SPlusEmptyDelegate Activate { get => activate; set => activate = value; }
        public SPlusEmptyDelegate Deactivate { get => deactivate; set => deactivate = value; }

        private string _sceneName;
        private SceneType _sceneType;
        /// <summary>
        /// isActive is kept locally only; the manager sends the state but never reads this flag.
        /// </summary>
        private bool isActive;

        internal string GetSceneName()
        {
            return _sceneName;
        }

        internal void SetSceneName(string sceneName)
        {
            _sceneName = sceneName;
        }

        internal SceneType GetSceneType()
        {
            return _sceneType;
        }

        internal void SetSceneType(SceneType sceneType)
        {
            _sceneType = sceneType;
        }

        internal bool GetIsActive()
        {
            return isActive;
        }

        internal void SetIsActive(bool isActive)
        {
            this.isActive = isActive;
        }

        public Scene()
        {

        }

        /// <summary>
        /// The parent id is stored in decimal string form, the same form
        /// SceneManagerEndpoint.ParentId produces, so 12 becomes "12". The cast to SceneType
        /// accepts any ushort, whether or not the enum defines it. All fields are set before the
        /// Register call, so the object is complete when handed over.
        /// </summary>
        public void RegisterScene(SimplSharpString sceneName, ushort sceneType, ushort parentUniqueId)
        {
            ParentIdRef = parentUniqueId.ToString();
            SetSceneName(sceneName.ToString());
            SetSceneType((SceneType)sceneType);

            ultaCcd.Orphans.Orphanage.Register(this);
        }

        public void ConnectManager(SceneManagerEndpoint manager)
        {
            sceneManager = manager;
        }

        /// <summary>
        /// ConnectManager must have run first; otherwise sceneManager is null and this call throws.
        /// The manager sends only if its dictionary holds this scene's name.
        /// </summary>
        public void SetAsActivated()
        {
            SetIsActive(true);
            sceneManager.SetSceneIsActive(GetSceneName(), true);
        }

        /// <summary>
        /// This has the same precondition as SetAsActivated, with the inactive state sent instead.
        /// </summary>
        public void SetAsDeactivated()
        {
            SetIsActive(false);
            sceneManager.SetSceneIsActive(GetSceneName(), false);
        }

        /// <summary>
        /// The field is copied to a local before the null check, so if another thread sets it to
        /// null in between, the invocation still uses the non-null copy.
        /// </summary>
        internal void DevHandleActivate()
        {
            SPlusEmptyDelegate activate = this.activate;
            if (activate != null)
            {
                activate();
            }
        }

        internal void DevHandleDeactivate()
        {
            SPlusEmptyDelegate deactivate = this.deactivate;
            if (deactivate != null)
            {
                deactivate();
            }
        }

        public string ParentIdRef { get; set; }

        /// <summary>
        /// A new list is built on every read, and SceneManagerEndpoint is the only parent type it
        /// allows.
        /// </summary>
        public IEnumerable<Type> GoodParents
        {
            get
            {
                List<Type> _goodParents = new List<Type>();
                _goodParents.Add(typeof(SceneManagerEndpoint));
                return _goodParents;
            }
        }
    }
}
