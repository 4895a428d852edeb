/*
 * Copies the inspector's sorting layer and order onto this object's Renderer whenever it is
 * enabled or edited.
 */
using UnityEngine;

public class STMChangeSortingOrder : MonoBehaviour {

	public int sortingOrder;
	public string sortingLayer="Default";

	void OnEnable(){
		Refresh ();
	}
	
	void OnValidate(){
		Refresh ();
	}
	public void Refresh()
	{
		Renderer r=GetComponent<Renderer>();
		if (r!=null)
		{
			r.sortingOrder=sortingOrder;
			r.sortingLayerName=sortingLayer;
		}
	}
}
