/*
 * Pools floating text labels such as damage numbers. Create reuses the first inactive label in the
 * list, or instantiates the "Item/hurt" prefab and adds it to the pool when none is free.
 * DestroyAll destroys every pooled object and empties the list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CTextLabel
{
	private List<GameObject> m_LabelList = new List<GameObject>();
	private bool m_isReused;

	private Vector3 m_Offset = new Vector3(0,80.0f,0);

	public CTextLabel()
	{
	}

	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}

	public void Create(Vector3 initPos,string hurtNum,Color textcolor)
	{
		m_isReused = false;
		foreach (GameObject item in m_LabelList) {
			if(!item.active){
				
				// A reused label gets z fixed at 1, while a new one keeps the z of initPos.
				Vector3 pos = new Vector3(initPos.x,initPos.y,1);
				item.SetActiveRecursively(true);
				item.transform.position=pos + m_Offset;
				item.transform.GetChild(0).transform.position=new Vector3(0,0,0);
				item.GetComponentInChildren<tk2dTextMesh>().text=hurtNum;
				item.GetComponentInChildren<tk2dTextMesh> ().color = textcolor;
				item.GetComponentInChildren<tk2dTextMesh> ().Commit();
				// Restarting the tween from its start lets a finished label play its motion again.
				item.GetComponentInChildren<TweenPosition>().Reset();
				item.GetComponentInChildren<TweenPosition>().enabled = true;
				m_isReused = true;
				break;
			}
		}
		if(!m_isReused){
			GameObject inst = MonoBehaviour.Instantiate (Resources.Load("Item/hurt")) as GameObject;
			if(inst != null)
			{
				m_LabelList.Add(inst);
				inst.transform.position = initPos + m_Offset;
				inst.GetComponentInChildren<tk2dTextMesh>().text=hurtNum;
				inst.GetComponentInChildren<tk2dTextMesh> ().color = textcolor;
				inst.GetComponentInChildren<tk2dTextMesh> ().Commit();
			}
			else
			{
				// A failed instantiate leaves the pool unchanged, and no label is shown for this
				// call.
				Debug.LogError("CTextLabel.cs, GameObject Instantiate() fail!");
			}
		}
	}

	//end of game just destroy clear
	public void DestroyAll()
	{
		foreach (GameObject item in m_LabelList) {
			UnityEngine.Object.Destroy(item.gameObject);
			
		}
		m_LabelList.Clear();
	}
}
