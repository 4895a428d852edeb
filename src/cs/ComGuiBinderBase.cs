using Debugger;
using UnityEngine;
using UnityEngine.Sprites;
using UnityEngine.EventSystems;   
using UnityEngine.UI;

namespace cs
{
    //GUIPanel 数据绑定
    public class ComGuiBinderBase : MonoBehaviour
    {

    }
}
