/*
 * Lets an object be looked up by handle without keeping it alive. Each instance stores a weak
 * reference under its handle when constructed and frees the slot in its finalizer.
 */
using cs;

public class D2Object
{
    private static HandleManager<D2ObjectStub> ms_handleManager = new HandleManager<D2ObjectStub>();

    private Handle m_handle;

    private bool m_bDestroied;

    public D2Object()
    {
        m_handle = new Handle(0u);
        ms_handleManager.Acquire(m_handle).obj = this;
    }

    ~D2Object()
    {
        ms_handleManager.Release(m_handle).obj = null;
        m_handle = null;
    }

    public static D2Object GetObjectRef(Handle handle)
    {
        D2ObjectStub stub = ms_handleManager.GetReference(handle);
        D2Object obj = stub != null ? stub.obj : null;
        // A live object that has been Destroyed counts the same as a missing one.
        if (obj != null && !obj.isDestroied) { return obj; }
        return null;
    }

    public bool isDestroied { get { return m_bDestroied; } }

    /// <summary>
    /// Only sets the flag; later calls do nothing more.
    /// </summary>
    public void Destroy()
    {
        if (!m_bDestroied)
        {
            m_bDestroied = true;

            Logger.Log("destroy D2Object");
        }
    }

    public void Print()
    {
        Logger.Log("D2Object");
    }
}

internal class D2ObjectStub
{
    /// <summary>
    /// Weak, so the handle table never keeps a D2Object reachable; assigning null clears it.
    /// </summary>
    private System.WeakReference m_obj;

    public D2Object obj
    {
        get { return m_obj != null ? m_obj.Target as D2Object : null; }
        set { m_obj = value != null ? new System.WeakReference(value) : null; }
    }
}
