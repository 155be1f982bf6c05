/*
 * Detaches all children to the scene root, then destroys its own object; Start does this for root
 * objects or when allowForParent is set.
 */
using UnityEngine;

public class SetChildrenFree : MonoBehaviour {

	public bool allowForParent=false;
	void Start () {
		if(transform.parent==null || allowForParent==true)
		{
			SetFree();
		}
	
	}
	
	public void SetFree()
	{
		// Runs from the last child down because detaching a child shifts the indices of the
		// children after it.
		for(int i=transform.childCount-1;i>=0;i--)
		{
			transform.GetChild(i).SetParent(null);
		}
		
		Destroy(this.gameObject);
	}
}
