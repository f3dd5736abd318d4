/*
 * An empty behaviour that adds nothing to what MonoBehaviour gives.
 */
using UnityEngine;

public class soundcontroller : MonoBehaviour {
}
