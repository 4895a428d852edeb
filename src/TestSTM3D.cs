/*
 * Builds a test setup at startup: an empty parent object holding two instances of one prefab,
 * loaded through the asset manager, each showing a SuperTextMesh tag string.
 */
using UnityEngine;
using UnityEngine.UI;

public class TestSTM3D : MonoBehaviour
{
    void Start()
    {
        var go = new GameObject();
        var obj = cs.Singleton<cs.AssetManager>.Get().CreateObject("Main/Battle/Camera/Test3DText.prefab", typeof(GameObject), false, false);
        // Passing false keeps the prefab's local transform relative to the new parent, and both
        // instances sit at the same local origin, so they overlap.
        obj.gameObject.transform.SetParent(go.transform, false);
        obj.gameObject.transform.localPosition = new Vector3(0, 0, 0);
        var stm = obj.gameObject.GetComponent<SuperTextMesh>();
        stm.text = "<q=pugong,name=30>";

        var obj2 = cs.Singleton<cs.AssetManager>.Get().CreateObject("Main/Battle/Camera/Test3DText.prefab", typeof(GameObject), false, false);
        obj2.gameObject.transform.SetParent(go.transform, false);
        obj2.gameObject.transform.localPosition = new Vector3(0, 0, 0);
        var stm2 = obj2.gameObject.GetComponent<SuperTextMesh>();
        stm2.text = "<q=pugong,name=31>";
    }
}
