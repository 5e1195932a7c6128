/*
 * Each frame it casts six 1-unit horizontal rays from inside the player's box collider toward
 * directRaycast. It sets hitBody when a ray hits collisionMask while the player is airborne, and
 * PlayerControl stops UI movement while hitBody is set.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider2D))]
public class RaycastPlayer : MonoBehaviour
{
	public LayerMask collisionMask;
	
	int collisionDivisionsX = 6;
	float skin = .005f;
	
	private BoxCollider2D collider;
	private Vector3 s, c;
	
	public bool hitHead, hitBody;
	
	private Ray2D ray;
	private RaycastHit2D hit;
	
	private Animator anim;
	
	public bool countHP = true;
	
	public  float directRaycast = 1;
	
	private float posYRay = 4;
	
	void Start ()
	{
		anim = GetComponent<Animator>();
		
		collider = GetComponent<BoxCollider2D>();
		s = collider.size;
		c = collider.center;
	}
	
	void Update ()
	{
		CheckRaycastX();
	}
	
	void CheckRaycastY()
	{		
		
		Vector2 p = transform.position;
		
		hitHead = false;

		for (int i = 0; i < collisionDivisionsX; i++)
		{			
			float x = p.x + c.x - s.x  + s.x / 2 /(collisionDivisionsX - 1) * i; //chia đều trục X ra
			float y = p.y + c.y + s.y / 4;
			ray = new Ray2D(new Vector2(x,y), new Vector2(0,1));
				
			Debug.DrawRay(ray.origin,ray.direction);
				
			hit = Physics2D.Raycast(ray.origin,ray.direction, 1, collisionMask);				
					
			if (hit) {
				hitHead = true;
				break;
			}
			
		}
	}
	
	void CheckRaycastX()
	{
		Vector2 p = transform.position;
			
		hitBody = false;
		
		for (int i = 0; i < collisionDivisionsX; i++)
		{
			// Example with p.y = 0, c.y = 0, s.y = 1: y = -0.5, -0.3, ... 0.5, which covers the
			// full collider height.
			float y = p.y + c.y - s.y / 2 + s.y/ (collisionDivisionsX -1 ) * i;
			// The origin sits a quarter of the width left of center, whichever way the rays point.
			float x = p.x + c.x + s.x/ -4;
			
			ray = new Ray2D(new Vector2(x,y), new Vector2(1 * directRaycast,0));
				
			Debug.DrawRay(ray.origin,ray.direction);
				
			hit = Physics2D.Raycast(ray.origin,ray.direction, 1, collisionMask);				
					
			if (hit) {
				// A contact while grounded leaves hitBody false, so this check never blocks
				// walking along the ground.
				if(!PlayerControl.grounded)
				{
					hitBody = true;
				}
				break;
			}
		}
	}
		
}
