using UnityEngine;

// Marks the head bone that an EnamyAI looks and listens from.
public class EnamyEye : MonoBehaviour {
}
