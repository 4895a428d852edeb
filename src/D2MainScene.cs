/*
 * Builds and runs the main-city scene. Init creates a root GameObject at the origin, two instances
 * of the same camera prefab (the second kept inactive), and the scene prefab placed at a_scenePos.
 * It also creates a D2SceneCameraDrag over the two cameras, an effect holder, and looping Spine
 * animations. UpdateScene must be called each frame to advance the animations, the effects and the
 * camera. Building lookups search the scene's "root" child by name, and the effect methods forward
 * to the effect holder. Destroy releases the assets and the root, unhooks the camera controller's
 * input listeners, and clears m_bInited, which is what lets Init run again.
 */
using LuaInterface;
using Logic;
using Spine.Unity;
using UnityEngine;
using cs;
using System;

public class D2MainScene : D2SceneBace
{
    /// <summary>
    /// Blocks a second Init. Destroy clears it.
    /// </summary>
    private bool m_bInited;

    //场景内容都放在这个节点下
    private GameObject m_objRoot;

    //场景资源
    private AssetObj m_assetObjScene;

    //building root
    private Transform m_buildingRootTransform;

    //effect
    private Transform m_effectRootTransform;


    /// <summary>
    /// The camera that the drag controller moves and SetCameraActive toggles.
    /// </summary>
    private AssetObj m_assetCamera;
    //固定的主界面相机，不会随场景变动
    private AssetObj m_assetFixCamera;
    //相机高级控制器
    private D2SceneCameraDrag m_cameraController;


    /// <summary>
    /// Effect holder parented to the scene root. All of the effect API goes through it.
    /// </summary>
    private EffectHolderCommon m_effectHolder;

    /// <summary>
    /// Spine animations found in the scene prefab during Init, each looping "default" and advanced
    /// in UpdateScene.
    /// </summary>
    protected SkeletonAnimation[] m_allAnims;

    public D2MainScene()
    {

    }

    public override GameObject sceneRoot
    {
        get
        {
            // The "root" child of the scene prefab. Entities that take part in scene sorting are
            // parented here, and building lookups search it. It is set only in Init.
            return m_buildingRootTransform.gameObject;
        }
    }
    
    public override GameObject effectRoot
    {
        get
        {
            return m_effectRootTransform.gameObject;
        }
    }

    public override UnityEngine.Camera sceneCamera
    {
        get
        {
            // Comes from the drag controller, so this is the moving camera, not the fixed one.
            return cameraController.camera;
        }
    }

    public D2SceneCameraDrag cameraController
    {
        get
        {
            return m_cameraController;
        }
    }

    public void Init(string a_scenePrefabPath,Vector3Int a_scenePos, Vector3Int a_cameraPos)
    {
        if(m_bInited)
        {
            return;
        }
        m_bInited = true;

        //场景的根节点，根节点保持位置永远是0,保证方便之后的位置转换
        m_objRoot = new GameObject();
        m_objRoot.transform.position = new Vector3(0, 0, 0);
        m_objRoot.name = cs.Utility.GetFileName(a_scenePrefabPath, false);

        // 相机
        {
            // Both cameras come from the same prefab. The second is deactivated, and the drag
            // controller uses it only to turn touch points into world points, since nothing moves
            // it after Initialize.
            m_assetCamera = Singleton<AssetManager>.Get().CreateObject("Main/MainCityScene/Scene/Camera/MainCityCarmera.prefab", typeof(GameObject), false);
            m_assetCamera.gameObject.transform.SetParent(m_objRoot.transform, false);

            m_assetFixCamera = Singleton<AssetManager>.Get().CreateObject("Main/MainCityScene/Scene/Camera/MainCityCarmera.prefab", typeof(GameObject), false);
            m_assetFixCamera.gameObject.transform.SetParent(m_objRoot.transform, false);
            m_assetFixCamera.gameObject.SetActive(false);
        }

        m_assetObjScene = Singleton<AssetManager>.Get().CreateObject(a_scenePrefabPath, typeof(GameObject), false);
        Transform sceneTransform = m_assetObjScene.gameObject.transform;
        // Find returns null if the prefab lacks a "root" or "effect" child, and sceneRoot,
        // effectRoot and the building lookups all rely on these two.
        m_buildingRootTransform = sceneTransform.Find("root");
        m_effectRootTransform = sceneTransform.Find("effect");

        sceneTransform.SetParent(m_objRoot.transform, false);
        // The scene is placed by localPosition under a root at the origin, so its world offset
        // equals a_scenePos.
        sceneTransform.localPosition = a_scenePos.ToVector3();

        // 低级的相机控制器
        m_cameraController = new cs.D2SceneCameraDrag();
        // Initialize puts both cameras at a_cameraPos and subscribes the controller to input
        // events; Destroy removes them through Clear.
        m_cameraController.Initialize(m_assetCamera.gameObject.GetComponent<UnityEngine.Camera>(), m_assetFixCamera.gameObject.GetComponent<UnityEngine.Camera>(), a_cameraPos.ToVector3());

        //第三方特效对象
        m_effectHolder = new EffectHolderCommon();
        m_effectHolder.Initialize(this, m_objRoot.transform);

        //spines
        m_allAnims = m_assetObjScene.gameObject.GetComponentsInChildren<SkeletonAnimation>();
        if (m_allAnims != null)
        {
            for (int i = 0; i < m_allAnims.Length; ++i)
            {
                SkeletonAnimation animItem = m_allAnims[i];
                animItem.loop = true;
                animItem.timeScale = 1.0f;
                // Each animation loops the clip named "default" at normal speed.
                animItem.AnimationName = "default";
            }
        }
    }

   
    public void Destroy()
    {
        m_bInited = false;

        // Effects are cleared first, then the scene and camera assets are released, then the root
        // GameObject is destroyed. The controller's input listeners come off last.
        m_effectHolder.ClearEffects();

        if (m_assetObjScene != null)
        {
            Singleton<AssetManager>.Get().DestroyObject(m_assetObjScene);
            m_assetObjScene = null;
        }
        if (m_assetCamera != null)
        {
            Singleton<AssetManager>.Get().DestroyObject(m_assetCamera);
            m_assetCamera = null;
        }
        if (m_assetFixCamera != null)
        {
            Singleton<AssetManager>.Get().DestroyObject(m_assetFixCamera);
            m_assetFixCamera = null;
        }
        if (m_objRoot != null)
        {
            // Object.Destroy removes the root at the end of the frame, after the assets have been
            // handed back to AssetManager.
            UnityEngine.Object.Destroy(m_objRoot);
            m_objRoot = null;
        }

        if (m_cameraController != null)
        {
            m_cameraController.Clear();
        }

    }


    public void UpdateScene(float a_timeElapsed)
    {
        // Spine animations get the frame time as is, while effects get it scaled by
        // Utility.floatRate and cast to int.
        if(m_allAnims != null)
        for(int i=0;i<m_allAnims.Length;++i)
        {
                m_allAnims[i].Update(a_timeElapsed);
        }
        if(m_effectHolder != null)
            m_effectHolder.UpdateEffects((int)(a_timeElapsed * Utility.floatRate));

        //update camera
        if(m_cameraController != null)
        {
            m_cameraController.Tick(a_timeElapsed);
        }
    }

    //find building
    public cs.ClickEntity FindBuildingByName(string name)
    {
        // Transform.Find looks for a child of "root" by name (a slash path also works) and returns
        // its ClickEntity. The result is null when the root, the child or the component is
        // missing.
        if(m_buildingRootTransform != null)
        {
            Transform building = m_buildingRootTransform.Find(name);
            if(building != null)
            {
                return building.GetComponent<ClickEntity>();
            }
            
        }
        return null;
    }

    public RectTransform FindBuildingRectTransformByName(string name)
    {
        // Same lookup as FindBuildingByName, but returns the building's RectTransform, or null.
        if (m_buildingRootTransform != null)
        {
            Transform building = m_buildingRootTransform.Find(name);
            if (building != null)
            {
                return building.GetComponent<RectTransform>();
            }

        }
        return null;
    }

    //set camera active
    public void SetCameraActive(bool isActive)
    {
        // Only the moving camera is toggled; the fixed camera stays inactive.
        m_assetCamera.gameObject.SetActive(isActive);
    }

    //red point visable
    public void SetBuildRedPointVisible(string name, bool visible)
    {
        if (m_buildingRootTransform != null)
        {
            Transform building = m_buildingRootTransform.Find(name);
            if (building != null)
            {
                // Toggles the building's child named "redPoint".
                Transform redPoint = building.Find("redPoint");
                redPoint.gameObject.SetActive(visible);
            }
        }
    }

    public Vector3 GetBuildRedPointScreenPos(string name)
    {
        Vector3 screenPos = new Vector3(0,0,0);
        if (m_buildingRootTransform != null)
        {
            Transform building = m_buildingRootTransform.Find(name);
            if (building != null)
            {
                Transform redPoint = building.Find("redPoint");
                // A screen position is computed only for an active red point. In every other case
                // (0,0,0) is returned.
                if (redPoint && redPoint.gameObject.activeSelf)
                {
                    screenPos = m_cameraController.camera.WorldToScreenPoint(redPoint.position);
                    // y is re-measured from the screen's vertical middle, using integer division.
                    // On a 1080-pixel screen, a point at y 900 becomes 900 - 540 = 360.
                    screenPos.y = screenPos.y - Screen.height / 2;
                    return screenPos;
                }
            }
        }

        return screenPos;
    }

    //get screen width
    public int GetScreenWidth()
    {
        return Screen.width;
    }

    #region 【特效Api】
    //播放SpineEffect
    public int PlaySpine(string a_strPath, string a_strAnimName, Vector3Int a_pos, Vector3Int a_scale, bool a_bLoop, int a_nLoopDuration)
    {
        // This method and the other effect methods below forward unchanged to the effect holder
        // created in Init, so none of them can work before Init.
        return m_effectHolder.PlaySpine(a_strPath, a_strAnimName, a_pos, a_scale, a_bLoop, a_nLoopDuration);
    }

    /// 播放ParticleEffect
    public int PlayPar(string a_strPath, Vector3Int a_pos, Vector3Int a_scale, bool a_bLoop, int a_nLoopDuration)
    {
        return m_effectHolder.PlayPar(a_strPath, a_pos, a_scale, a_bLoop, a_nLoopDuration);
    }
    //播放ParticleEffect
    public int PlayScenePar(string a_strPath, Vector3Int a_pos, Vector3Int a_scale, bool a_bLoop, int a_nLoopDuration)
    {
        return m_effectHolder.PlayScenePar(a_strPath, a_pos, a_scale, a_bLoop, a_nLoopDuration);
    }

    //播放spineEffect
    public int PlaySceneSpine(string a_strPath, string a_strAnimName, Vector3Int a_pos, Vector3Int a_scale, bool a_bLoop, int a_nLoopDuration)
    {
        return m_effectHolder.PlaySceneSpine(a_strPath, a_strAnimName, a_pos, a_scale, a_bLoop, a_nLoopDuration);
    }

    //停止播放特效
    public void StopEffect(int a_nGUID)
    {
        m_effectHolder.StopEffect(a_nGUID);
    }

    //每帧更新与特效相关的逻辑
    [NoToLuaAttribute]
    public void UpdateEffects(int a_timeElapsed)
    {
        // Marked NoToLua, so only C# can call it. UpdateScene already advances effects, so calling
        // this as well would advance them twice in one frame.
        m_effectHolder.UpdateEffects(a_timeElapsed);
    }

    //清空特效
    [NoToLuaAttribute]
    public void ClearEffects()
    {
        // Marked NoToLua. Destroy clears effects on its own.
        m_effectHolder.ClearEffects();
    }

    //获得特效
    public EffectBase GetEffectByGUID(int a_nGUID)
    {
        return m_effectHolder.GetEffectByGUID(a_nGUID);
    }

    //是否播放完成
    public bool IsEffectFinished(int a_nGUID)
    {
        return m_effectHolder.IsEffectFinished(a_nGUID);
    }
    #endregion
}
