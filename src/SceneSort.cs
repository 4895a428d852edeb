/*
 * MonoBehaviour that, every frame, ranks its direct children by local y and gives every mesh and
 * sprite renderer under each child a sorting order from that rank. Children with higher y get
 * lower orders, so they draw behind the ones lower down; ties go by reverse sibling index. The
 * lists are created in Start and reused in each Update.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SceneSort : MonoBehaviour
{
    protected List<MeshRenderer> m_meshRenderers;
    protected List<SpriteRenderer> m_spriteRenderers;
    protected List<Transform> m_childTrans;

    void Start()
    {
        // Update uses these lists, and Unity runs Start before the first Update of an enabled
        // component.
        m_childTrans = new List<Transform>();
        m_meshRenderers = new List<MeshRenderer>();
        m_spriteRenderers = new List<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        // The children are taken each frame, so entities added or removed later are sorted too.
        m_childTrans.Clear();
        for (int i = 0, j = this.gameObject.transform.childCount; i < j; ++i)
        {
            m_childTrans.Add(this.gameObject.transform.GetChild(i));
        }

        m_childTrans.Sort(delegate (Transform t1, Transform t2)
        {
            if(t1.localPosition.y == t2.localPosition.y)
            {
                // On equal y, the later sibling sorts first. The comparer never returns 0, not
                // even for the same transform.
                return t1.GetSiblingIndex() > t2.GetSiblingIndex() ? -1 : 1;
            }
            return t1.localPosition.y > t2.localPosition.y ? -1 : 1;
        });


        for (int i = 0, j = m_childTrans.Count; i < j; ++i)
        {
            m_meshRenderers.Clear();
            m_childTrans[i].gameObject.GetComponentsInChildren(m_meshRenderers);
            foreach (var item in m_meshRenderers)
            {
                // Rank i gives order 10 + i. Three children at y 5, 2 and -1 get 10, 11 and 12, so
                // the lowest one draws on top.
                item.sortingOrder = 10 + i;
            }

            m_spriteRenderers.Clear();
            m_childTrans[i].gameObject.GetComponentsInChildren(m_spriteRenderers);
            foreach (var item in m_spriteRenderers)
            {
                // Sprites share the same order as the meshes of their child.
                item.sortingOrder = 10 + i;
            }
        }
    }

}
