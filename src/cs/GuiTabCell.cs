/*
 * Holds the parts of one tab entry: its index, root node, active and forbidden objects, and
 * button. Assigning node makes sure the node has a RectTransform and centers its pivot and both
 * anchors.
 */
using UnityEngine;
using UnityEngine.UI;

namespace cs {

    public class GuiTabCell {
        protected GameObject _node;
        protected GameObject tabCell;
        public int idx { get; set; }
        public UnityEngine.GameObject node {
            get {
                return _node;
            }
            set {
                _node = value;
                // Assigning null throws here, because the node is used before any check.
                var rt = _node.GetComponent<RectTransform>();
                if (rt == null) {
                    rt = _node.AddComponent<RectTransform>();
                }

                rt.pivot = new Vector2(0.5f, 0.5f);
                rt.anchorMin = new Vector2(.5f, .5f);
                rt.anchorMax = new Vector2(.5f, .5f);
            }
        }
        public GameObject activeObj;
        public GameObject forbidObj;
        public Button btn;
    }

}
