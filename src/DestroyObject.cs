/*
 * Destroys its object six seconds after Start and slows the "died" animation clip to 0.3 speed.
 */
using UnityEngine;

public class DestroyObject : MonoBehaviour
{
    public Animation anim;
	void Start ()
	{
        anim = gameObject.GetComponent<Animation>();
		Destroy(gameObject,6f);
        anim["died"].speed = 0.3f;
    }
}
