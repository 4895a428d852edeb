/*
 * Builds and runs the battle scene: a root object holding the camera prefab, the scene prefab with
 * its FreeParallax, and an EffectHolderCommon for scene-level effects. Init creates these once and
 * makes the instance available through the static Get. UpdateScene ticks the camera, parallax and
 * effects on each step. Destroy frees the assets, clears entity statics and removes the instance
 * from Get. The IEffectHolder methods forward to the holder and need Init to have run.
 */
using cs;
using LuaInterface;
using UnityEngine;

/// <summary>
/// 2.5D 场景相机
/// </summary>
public class D2Scene : D2SceneBace, IEffectHolder
{
    private bool m_bInited;

    private GameObject m_objRoot;

    private AssetObj m_assetObjScene;
    private AssetObj m_assetCamera;

    private D2CameraController m_cameraController;
    
    private FreeParallax m_parallax;

    private EffectHolderCommon m_effectHolder;

    public enum ECameraMoveType
    {
        Invalid,
        MoveToTarget,
        MoveAndScaleWithRange,
    }

    /// <summary>
    /// Set at the end of Init and cleared in Destroy, so Get returns null outside that window.
    /// </summary>
    private static D2Scene ms_scene;

    public D2Scene()
    {
    }

    public override GameObject sceneRoot
    {
        get { return m_objRoot; }
    }

    public override Camera sceneCamera
    {
        get { return cameraController.camera; }
    }

    public FreeParallax parallax
    {
        get { return m_parallax; }
    }
    
    public D2CameraController cameraController
    {
        get { return m_cameraController; }
    }

    public static D2Scene Get()
    {
        return ms_scene;
    }

    /// <summary>
    /// Further calls are ignored until Destroy resets the flag. Order matters: the camera exists
    /// before the parallax is pointed at it, and ms_scene is set only after everything is built.
    /// </summary>
    public void Init(string a_scenePrefabPath, Vector3Int a_scenePos, Vector3Int a_cameraPos)
    {
        if (m_bInited) { return; }

        m_bInited = true;

        m_objRoot = new GameObject();
        // The root sits 200 units up in world space, and the scene prefab is placed relative to
        // it.
        m_objRoot.transform.position = new Vector3(0, 200, 0);

        m_objRoot.name = Utility.GetFileName(a_scenePrefabPath, false);

        //init camera
        m_assetCamera = Singleton<AssetManager>.Get().CreateObject("Main/Battle/Camera/BattleCamera.prefab", typeof(GameObject), false, false);
        m_assetCamera.gameObject.transform.SetParent(m_objRoot.transform, false);

        m_cameraController = new D2CameraController();
        m_cameraController.Initialize(m_assetCamera.gameObject.GetComponent<Camera>(), a_cameraPos.ToVector3());

        SetBattleCameraData();

        //init scene
        m_assetObjScene = Singleton<AssetManager>.Get().CreateObject(a_scenePrefabPath, typeof(GameObject), false, false);
        Transform trs = m_assetObjScene.gameObject.transform;
        trs.SetParent(m_objRoot.transform, false);
        trs.localPosition = a_scenePos.ToVector3();

        m_parallax = m_assetObjScene.gameObject.GetComponent<FreeParallax>();
        m_parallax.parallaxCamera = m_cameraController.camera;
        m_parallax.Speed = 0.0f;
        m_parallax.SetupElements();

        //effects holder
        m_effectHolder = new EffectHolderCommon();
        m_effectHolder.Initialize(this, m_objRoot.transform);

        ms_scene = this;
    }

    /// <summary>
    /// Picks the orthographic size and viewport from the device's entry in GuiAdaptData. When
    /// width*1366 equals height*768 (for example width 768, height 1366), it uses size 6 and a
    /// viewport starting at y 0.45. Otherwise, with r = height/width, a 1080 by 2340 device gives r
    /// about 2.167, size 2.58605r+1.40032 about 7.00, and y 0.67998-0.1293r about 0.400, with the
    /// viewport filling the space above.
    /// </summary>
    public void SetBattleCameraData()
    {
        //视口必须是16：9的比例， 所有要跟据计算出来的比例，调整屏幕
        int adaptHeight = 768;
        int adapetWidth = 1366;

        var phoneData = GuiAdaptData.Get().GetPhoneDataByName(SystemInfo.deviceModel);
        var cameraComponent = m_assetCamera.gameObject.GetComponent<Camera>();
        if (cameraComponent != null && phoneData != null)
        {
            if (phoneData.width * adapetWidth != phoneData.height * adaptHeight)
            {
                //视口位置调整：这个需要在上面计算的基础上，按照原始分辨力（1366x768）的比例调整
                //计算当前分辨率
                float curScreenPercent = (float)phoneData.height / phoneData.width;

                cameraComponent.orthographicSize = (float)(2.58605 * curScreenPercent + 1.40032);
                float ypos = (float)(0.67998 - 0.1293 * curScreenPercent);
                cameraComponent.rect = new Rect(0, ypos, 1, 1 - ypos);
            }
            else
            {
                float ypos = 0.45f;
                //视口位置调整：这个需要在上面计算的基础上，按照原始分辨力（1366x768）的比例调整
                cameraComponent.orthographicSize = 6.0f;
                cameraComponent.rect = new Rect(0, ypos, 1, 1 - ypos);
            }
        }

        // Applied even without device data: x and width always come from GameWorld, while y and
        // height keep what the branch above or the prefab set.
        if (cameraComponent != null)
        {
            Rect rect = cameraComponent.rect;
            rect.x = GameWorld.Get().cameraViewportX;
            rect.width = GameWorld.Get().cameraViewportW;
            cameraComponent.rect = rect;
        }
    }

    /// <summary>
    /// Effects are cleared first, while their parent root still exists; assets go back through
    /// AssetManager before the root itself is destroyed.
    /// </summary>
    public void Destroy()
    {
        m_bInited = false;

        m_effectHolder.ClearEffects();

        if (m_assetObjScene != null)
        {
            Singleton<AssetManager>.Get().DestroyObject(m_assetObjScene); m_assetObjScene = null;
        }

        if (m_assetCamera != null)
        {
            Singleton<AssetManager>.Get().DestroyObject(m_assetCamera); m_assetCamera = null;
        }

        if (m_objRoot != null)
        {
            GameObject.Destroy(m_objRoot); m_objRoot = null;
        }

        // 由于使用unity3d的静态字段，需要清除，防止重复加载后数据污染
        D2Entity.ClearStatic();
        ms_scene = null;
    }

    /// <summary>
    /// Camera and parallax get the elapsed time divided by Utility.floatRate, while effects get the
    /// raw integer value.
    /// </summary>
    public void UpdateScene(int a_timeElapsed)
    {
        float s = a_timeElapsed / Utility.floatRate;

        if (m_cameraController != null)
        {
            m_cameraController.Tick(s);
        }

        if (m_parallax != null)
        {
            m_parallax.Tick(s);
        }

        if (m_effectHolder != null)
        {
            m_effectHolder.UpdateEffects(a_timeElapsed);
        }
    }

    /// <summary>
    /// A counter shared by the whole process: the first id is 1, and Destroy does not reset it, so
    /// ids keep increasing across scenes.
    /// </summary>
    private static int ms_nCurrentMaxGUID = 0;
    public static int GenGUID()
    {
        ++ms_nCurrentMaxGUID;
        return ms_nCurrentMaxGUID;
    }

    #region delegate IEffectHolder

    public int PlaySpine(string a_strPath, string a_strAnimName, Vector3Int a_pos, Vector3Int a_scale, bool a_bLoop, int a_nLoopDuration)
    {
        return m_effectHolder.PlaySpine(a_strPath, a_strAnimName, a_pos, a_scale, a_bLoop, a_nLoopDuration);
    }

    public int PlayPar(string a_strPath, Vector3Int a_pos, Vector3Int a_scale, bool a_bLoop, int a_nLoopDuration)
    {
        return m_effectHolder.PlayPar(a_strPath, a_pos, a_scale, a_bLoop, a_nLoopDuration);
    }

    public int PlayScenePar(string a_strPath, Vector3Int a_pos, Vector3Int a_scale, bool a_bLoop, int a_nLoopDuration)
    {
        return m_effectHolder.PlayScenePar(a_strPath, a_pos, a_scale, a_bLoop, a_nLoopDuration);
    }

    public int PlaySceneSpine(string a_strPath, string a_strAnimName, Vector3Int a_pos, Vector3Int a_scale, bool a_bLoop, int a_nLoopDuration)
    {
        return m_effectHolder.PlaySceneSpine(a_strPath, a_strAnimName, a_pos, a_scale, a_bLoop, a_nLoopDuration);
    }

    public void StopEffect(int a_nGUID)
    {
        m_effectHolder.StopEffect(a_nGUID);
    }

    [NoToLua]
    public void UpdateEffects(int a_timeElapsed)
    {
        m_effectHolder.UpdateEffects(a_timeElapsed);
    }

    [NoToLua]
    public void ClearEffects()
    {
        m_effectHolder.ClearEffects();
    }

    public EffectBase GetEffectByGUID(int a_nGUID)
    {
        return m_effectHolder.GetEffectByGUID(a_nGUID);
    }

    public bool IsEffectFinished(int a_nGUID)
    {
        return m_effectHolder.IsEffectFinished(a_nGUID);
    }

    #endregion
}
