/*
 * A component with no fields or methods, so adding it to an object changes nothing but its
 * presence.
 */
using UnityEngine;

public class ScrollScript : MonoBehaviour
{
}
