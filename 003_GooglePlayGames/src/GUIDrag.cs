/*
 * Static front end that keeps one ScrollViewData per integer id and wraps Unity's GUI scroll
 * views. Each frame the caller passes its stored position through Update from its MonoBehaviour
 * Update. In OnGUI it brackets the view with BeginScrollView and EndScrollView: Begin refreshes
 * the view's screen rectangle and pushes its id, and End pops it. While a view is open, CheckInput
 * consults the innermost one, so controls ignore touches that were drags. The static settings are
 * copied into each view only when it is first created.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;


/***************************************
 * Main class for touch drag scrolling of GUI scroll views.
 ***************************************/
public class GUIDrag : MonoBehaviour {
  public ScrollViewData ScrollViewData;

 #region Touch Settings

  // Time that the inertia of the scroll lasts
  static float inertiaTime = 1f;

  // Threshold that converts a drag to a swipe
  static float dragThresh = 15;

  // Velocity threshold for a drag as it's released
  static float velThresh = 20f;

  // Width of scrollbar when visible
  static float scrollbarWidth = 16;
  #endregion
  
  // Current scroll view(s).  When a new scroll view is begun, 
  // its id is pushed onto the stack, with inner ones going in last, and 
  // ending a scroll view pops it out.
  static Stack <int> currentScrollView = new Stack<int>();

  /// <summary>
  /// Stays identity until UpdateGuiMatrixScale runs; both the touch conversion and the velocity
  /// scale read it, so it has to match the GUI.matrix used for drawing.
  /// </summary>
  static Matrix4x4 inverseGuiMatrix = Matrix4x4.identity;

  // Scrollview state stored by its id
 static Hashtable scrollViews;
  
  // Main function - same parameters as GUI initialization
  public static Vector2 BeginScrollView (Rect position, Vector2 scrollPosition, Rect viewRect, int id){
    return BeginScrollView(position, scrollPosition, viewRect, false, false, id);
  }
  
  // As above but with the 2 additional bars you can control over whether the scroll bar is 
  // always visible
  public static Vector2 BeginScrollView( Rect position, Vector2 scrollPosition , Rect viewRect , bool alwaysShowHorizontal , bool alwaysShowVertical , int id){
    // Update our bounds and scroll location
    UpdateCoords(id, position, viewRect, scrollPosition);
    
    // Just call the GUI version
    return GUI.BeginScrollView(position, scrollPosition, viewRect, alwaysShowHorizontal, alwaysShowVertical);
  }
  
  // Another version of the scroll begin that allows you to style your scroll bars.
  // All values passed through to Vanilla code.
  public static Vector2 BeginScrollView( Rect position, Vector2 scrollPosition, Rect viewRect, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar, int id){
    // Update our bounds and scroll location
    UpdateCoords(id, position, viewRect, scrollPosition);
    // Coordinates are recorded before GUI.BeginScrollView, so GUIToScreenPoint measures the
    // enclosing group rather than the inside of the new view.
    return GUI.BeginScrollView(position, scrollPosition, viewRect, horizontalScrollbar, verticalScrollbar);
  }
  
  // End our scrollview
  public static void EndScrollView(){
    // Pop us off the stack
    currentScrollView.Pop();
    
    // Vanilla end
    GUI.EndScrollView();
  }
  
  // Get our new scrolling position - so wonderfully simple.
  public static Vector2 Update(Vector2 scrollPos, int id){
    // Get our current instance
    ScrollViewData scrollInstance = GetScrollViewData(id);
    
    // Swap us out
    scrollInstance.UpdateScrollPosition(scrollPos);
    
    // Apply the scrolling for this frame
    scrollInstance.ScrollUpdate();
    
    // Return our new position
    return scrollInstance.GetNewScrollPosition();
  }
  
  // Return whether the mouse or touch input should pass through to controls inside
  // the current scroll view.
  public static bool CheckInput(bool rawInput){
    // Check that we have any current scroll view
    if(currentScrollView.Count > 0){
      // Get our instance
      ScrollViewData scrollInstance = GetScrollViewData(GetCurrentId());
      
      // Check our input and see if it worked or not
      return scrollInstance.CheckInput(rawInput);
    } else {
      // Outside any scroll view the input is always withheld, so this check only passes input
      // between a Begin and its End.
      return false;
    }
  }
  
  // Change our settings for how to scroll
  public static void ChangeParameters(float newInertiaTime, float newDragThresh, float newVelThresh, float newScrollbarWidth){
    // Only views created after this call see the new values; existing views keep what Init copied.
    inertiaTime = newInertiaTime;
    dragThresh = newDragThresh;
    velThresh = newVelThresh;
    scrollbarWidth = newScrollbarWidth;
  }
  
  // Update our matrix
  public static void UpdateGuiMatrixScale(){
    // Captures the inverse of whatever GUI.matrix holds at the moment of the call, so it must be
    // called while the drawing scale is set, or touches map to the wrong place.
    inverseGuiMatrix = GUI.matrix.inverse;
  }
  
  // When we start a scrollview, update the key value store of this scrollview for 
  // moving us back to the proper location
  static void UpdateCoords(int id, Rect newBounds, Rect newInner, Vector2 newPosition){
    // Get our scroll view
    ScrollViewData scrollInstance = GetScrollViewData(id);

    // See if we set anything
    scrollInstance.UpdateOffset(GUIUtility.GUIToScreenPoint(new Vector2(0,0)));

    scrollInstance.UpdateBounds(newBounds);
    scrollInstance.UpdateScrollPosition(newPosition);
    // Scrollbars count as visible when the content exceeds the box: the demo's 1020 by 1000
    // content in a 200 by 200 box shows both.
    scrollInstance.SetScrollbarsVisible(newInner.width > newBounds.width, 
          newInner.height > newBounds.height );
    // Pushed on every Begin, so each Begin must be matched by EndScrollView, or CheckInput reads a
    // stale id.
    currentScrollView.Push( id );
  }
  
  // Get the current ID for this scroll view
  static int GetCurrentId(){
    // Peek throws on an empty stack, which is why CheckInput checks Count first.
    return currentScrollView.Peek();
  }

  // Get the inverse GUI matrix for the screen size
  public static Matrix4x4 GetInverseGuiMatrix(){
    return inverseGuiMatrix;
  }


  // Get the instance of our scroll view, or create and return it.
   static ScrollViewData GetScrollViewData( int id ){
    // Create our table if it doesn't exist
    if( scrollViews == null ){
      scrollViews = new Hashtable();
    }
    
    // Create our scroll view instance if it's not there, and insert it through our kv store
    if( scrollViews[id] == null ){
      // A Hashtable returns null for a missing key, so any new id gets a fresh instance
      // initialised with the current static settings.
      scrollViews[id] = new ScrollViewData();
      ScrollViewData myInstance = scrollViews[id] as ScrollViewData;
      myInstance.Init(inertiaTime, dragThresh, velThresh, scrollbarWidth);
    }
    
    // Return that instance always
    return scrollViews[id] as ScrollViewData;
    }
    
}
