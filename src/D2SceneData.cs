/*
 * Plain scene settings: frame-sync flag, prefab path, position and logic path, defaulting to
 * false, empty or zero.
 */
using UnityEngine;
using cs;

/* 
 * 配置场景相关内容
 */
public class D2SceneData 
{
	public bool isFrameSync = false;

	public string scenePrefabPath = string.Empty;

	public Vector3 scenePos = Vector3.zero;

	public string sceneLogicPath = string.Empty;
}
