/*
 * Declares rope, a serializable MonoBehaviour with no members.
 */
using UnityEngine;

[System.Serializable]
public class rope : MonoBehaviour {
}
