/*
 * An empty marker component; the tests find the farmer object by it.
 */
using UnityEngine;

public class Farmer : MonoBehaviour
{
}
