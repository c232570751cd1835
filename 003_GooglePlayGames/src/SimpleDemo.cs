/*
 * Demonstrates the per-frame pattern: Update runs the stored position through drag and inertia,
 * then OnGUI draws a 200 by 200 view over 1020 by 1000 content, using the same id 0 and a matching
 * End.
 */
using UnityEngine;

public class SimpleDemo : MonoBehaviour
{
    public GUIDrag GUIDrag;

  Vector2 scrollPosition0 = Vector2.zero;

	void Update () {
    scrollPosition0 = GUIDrag.Update(scrollPosition0, 0);
	}
	
	
    void OnGUI()
    {
        scrollPosition0 = GUIDrag.BeginScrollView(new Rect(10, 10, 200, 200), scrollPosition0, new Rect(0, 0, 1020, 200*5),0);
        GUI.Button(new Rect(0, 0, 100, 20), "Top-left");
        GUI.Button(new Rect(120, 0, 100, 20), "Top-right");
        GUI.Button(new Rect(0, 180, 100, 20), "Bottom-left");
        GUI.Button(new Rect(120, 180, 100, 20), "Bottom-right");
        GUIDrag.EndScrollView();
    }
}
