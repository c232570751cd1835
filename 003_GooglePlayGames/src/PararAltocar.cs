/*
 * Counts the touches still on the screen each frame and logs that count when at least one finger
 * is down; the counting is done in the nested class.
 */
using UnityEngine;

public class PararAltocar : MonoBehaviour {
    // Este script no lo usamos en ninguna parte.

    public class Example : MonoBehaviour {
        void Update() {
            int fingerCount = 0;
            foreach (Touch touch in Input.touches) {
                // Ended and Canceled touches are skipped, so a finger lifted in this frame is not
                // counted.
                if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
                    fingerCount++;
                    
            }
            if (fingerCount > 0)
                print("User has " + fingerCount + " finger(s) touching the screen");
        }
    }
}
