// Stand-in for the car-physics asset's controller: the game only enables and disables it.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
}
