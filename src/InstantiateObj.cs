/*
 * Throws a random fruit or shoe from the click point on each left click below the cloth, unless
 * the pause menu is open. Each object gets a velocity along the camera ray and a random spin. A
 * queue keeps at most three objects alive by destroying the oldest.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class InstantiateObj : MonoBehaviour
{
	public Transform prefab_Apple;
	public Transform prefab_Banana;
	public Transform prefab_Chikku;
	public Transform prefab_Shoe;
	public Transform clothAnchor;
	
	private const int MaxObjInStage = 3;
	
	private Queue<Transform> objQueue;

    void Start()
    {
		objQueue = new Queue<Transform>();
    }
	
	// Update is called once per frame
	void Update ()
	{
	if(Input.GetKeyDown("mouse 0") && !EZMenu_InGame.Show_InGameMenu)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);	//from camera position to mouse position
			Vector3 clickPos = camera.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
	
			float clothScreenY = Camera.main.WorldToScreenPoint(clothAnchor.position).y;
			// Only clicks more than 30 pixels below the cloth's screen position spawn an object.
			if (Input.mousePosition.y < (clothScreenY - 30))
			{
				// random object type: apple, chikku, banana, shoe
				Transform prefab = null;
				// Random.Range with int arguments excludes the upper bound, so this picks 1 to 4,
				// one per prefab.
				switch (Random.Range(1, 5))
				{
				case 1 : prefab = prefab_Apple; break;
				case 2 : prefab = prefab_Chikku; break;
				case 3 : prefab = prefab_Banana; break;
				case 4 : prefab = prefab_Shoe; break;
				}	
			
				// Play Sound
				if (Random.Range(0, 2) == 0)
					AudioMgr.I.PlaySound(AudioMgr.I.aud_Throw1, 0.8f);
				else
					AudioMgr.I.PlaySound(AudioMgr.I.aud_Throw2, 1);
				
				Transform newObj = Instantiate(prefab, clickPos, Quaternion.identity) as Transform;
				newObj.rigidbody.velocity = ray.direction * 30;
				newObj.rigidbody.angularVelocity = new Vector3(Random.Range(-8, 8), Random.Range(-8, 8), Random.Range(-8, 8));
				
				objQueue.Enqueue(newObj);
				if (objQueue.Count > MaxObjInStage)
					Destroy(objQueue.Dequeue().gameObject);
			}
		}
	}
}
