using UnityEngine;

/// <summary>
/// This class has no members, so enabling it adds no behaviour.
/// </summary>
public class CollisionCount : MonoBehaviour {

	
}
