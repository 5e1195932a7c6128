/*
 * Keeps a fixed set of inactive prefab copies created at Start. GetPoolObj activates the first
 * free one at this object's position and rotation, and DeActive disables the first active one.
 * Both do nothing when no copy matches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ObjectPool : MonoBehaviour
{
	private List<GameObject> obj;

	public GameObject prefabObj;

	public int amountObj;

	public static ObjectPool instance;

	public float posX;

	public float posX1;

	private void Start()
	{
		this.obj = new List<GameObject>();
		this.InitPool();
		ObjectPool.instance = this;
	}

	private void Update()
	{
	}

	public void InitPool()
	{
		// amountObj must not change after this runs, since both lookups index the list up to it.
		for (int i = 0; i < this.amountObj; i++)
		{
			GameObject poolObj = UnityEngine.Object.Instantiate(this.prefabObj) as GameObject;
			poolObj.SetActive(false);
			this.obj.Add(poolObj);
		}
	}

	public void GetPoolObj()
	{
		for (int i = 0; i < this.amountObj; i++)
		{
			if (!this.obj[i].activeSelf)
			{
				this.obj[i].SetActive(true);
				this.obj[i].transform.position = base.transform.position;
				this.obj[i].transform.rotation = base.transform.rotation;
				break;
			}
		}
	}

	public void DeActive()
	{
		for (int i = 0; i < this.amountObj; i++)
		{
			if (this.obj[i].activeSelf)
			{
				this.obj[i].SetActive(false);
				break;
			}
		}
	}
}
