/*
 * Spawns effect prefabs at world positions through the static Instance. Each public method hands
 * one prefab field to the private instantiate helper, which clones it with no rotation and returns
 * the clone. The public methods discard that clone, so nothing here destroys the spawned effects.
 */
using UnityEngine;

public class SpecialEffect : MonoBehaviour {
	public static SpecialEffect Instance;

	public GameObject explosions;
	public GameObject waterEffect;
	public GameObject smokeEffect;
	public GameObject ruongEffect;
	public GameObject exBullet;
	public GameObject label20,label25,label15,label150;

	void Awake()
	{
		// A second instance only logs an error; it still replaces Instance below, so the newest
		// one is used.
		if (Instance != null)
		{
			Debug.LogError("Multiple instances of SpecialEffectsHelper!");
			
		}
		Instance = this;
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void DoubleEffect(Vector3 position)
	{
		instantiate(smokeEffect,position);
	}

	public void BulletEffect(Vector3 position)
	{
		instantiate(exBullet,position);
	}

	public void Explosions(Vector3 position)
	{
		instantiate(explosions,position);
	}

	public void WaterEffect(Vector3 position)
	{
		instantiate(waterEffect,position);
	}

	public void RuongEffect(Vector3 position)
	{
		instantiate(ruongEffect,position);
	}

	public void LabelEffect15(Vector3 position)
	{
		instantiate(label15,position);
	}

	public void LabelEffect20(Vector3 position)
	{
		instantiate(label20,position);
	}
	public void LabelEffect25(Vector3 position)
	{
		instantiate(label25,position);
	}

	public void LabelEffect150(Vector3 position)
	{
		instantiate(label150,position);
	}

	private GameObject instantiate(GameObject prefab,Vector3 position)
		{
		return Instantiate(prefab,position, Quaternion.identity) as GameObject;
	}
}
