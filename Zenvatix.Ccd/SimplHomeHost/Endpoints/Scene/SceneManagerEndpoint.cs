/*
 * Holds the scenes of one manager, keyed by scene name, and relays traffic both ways. Adopt
 * collects child scenes. A scene's status change arrives through SetSceneIsActive and goes out as
 * a string value whose payload is the scene name. An incoming string command carries a scene name,
 * which is looked up to call that scene's activate or deactivate handler. CreateSceneManager sets
 * the UniqueId that every send carries.
 */
using System.Collections.Generic;
using Crestron.SimplSharp;
using Zenvatix.Ccd.SimplHome.Devices;
using Zenvatix.Ccd.SimplHost;
using Zenvatix.Ccd.SimplHost.Orphanages;
using Zenvatix.Ccd.SimplProtocol.Enums;

namespace Zenvatix.Ccd.SimplHomeHost.Endpoints.Scene
{
    public class SceneManagerEndpoint : AChildEndpoint, IParent, IStringUpdateable
    {

        /// <summary>
        /// The dictionary uses the default comparer, so names are case-sensitive: "Movie" and
        /// "movie" are separate scenes.
        /// </summary>
        public Dictionary<string, Scene> Scenes = new Dictionary<string, Scene>();

        internal override EndpointType EndpointType()
        {
            return Zenvatix.Ccd.SimplProtocol.Enums.EndpointType.IOSceneEndpoint;
        }

        /// <summary>
        /// Overrides the AEndpoint default of false.
        /// </summary>
        internal override bool IsMasterEndpoint()
        {
            return true;
        }

        public SceneManagerEndpoint() : base()
        {

        }

        public void CreateSceneManager(ushort uniqueId, SimplSharpString verNumber, SimplSharpString friendlyName, string folderPositionId)
        {
            Initialise(uniqueId, verNumber, friendlyName, folderPositionId);
        }

        public void SetSceneIsActive(string sceneName, bool isActive)
        {
            if(Scenes.ContainsKey(sceneName))
            {
                // The command index, IS_ACTIVE or IS_INACTIVE, carries the state, and the scene
                // name travels as the string payload.
                var commandValue = isActive ? (uint)Message_Constants.SceneConstants.IS_ACTIVE : (uint)Message_Constants.SceneConstants.IS_INACTIVE;
                ultaCcd.Endpoints.Manager().SendStringValue(InstanceId, UniqueId, commandValue, sceneName);
            }
        }

        /// <summary>
        /// This matches the decimal string that Scene.RegisterScene stores in ParentIdRef.
        /// </summary>
        public string ParentId => UniqueId.ToString();

        public int ChildCount => Scenes.Count;

        /// <summary>
        /// ConnectManager runs before the duplicate check, so a rejected scene is still linked to
        /// this manager and its status calls go out under the shared name. The first scene with a
        /// given name is the one kept.
        /// </summary>
        public void Adopt(IChild orphan)
        {
            var scene = orphan as Scene;
            scene.ConnectManager(this);
            if (Scenes.ContainsKey(scene.GetSceneName()))
            {
                ultaCcd.Log.Warn(nameof(SceneManagerEndpoint), nameof(Adopt), "Scene Manager {0} already has a scene with name {1}", UniqueId, scene.GetSceneName());
                return;
            }
            Scenes.Add(scene.GetSceneName(), scene);
        }
    
        /// <summary>
        /// Here value is the scene name and index is the command. An unknown name, or any index
        /// other than TRIGGER_SCENE or EXIT_SCENE, does nothing.
        /// </summary>
        public void UpdateStringValue(uint index, string value)
        {
            if(Scenes.TryGetValue(value, out Scene scene))
            {
                switch((Message_Constants.SceneConstants)index)
                {
                    case Message_Constants.SceneConstants.TRIGGER_SCENE:
                        scene.DevHandleActivate();
                        break;
                    case Message_Constants.SceneConstants.EXIT_SCENE:
                        scene.DevHandleDeactivate();
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
