/*
 * Holds the touch state for one scroll view and turns single-finger touches into scroll positions
 * with inertia. GUIDrag creates one per id and calls Init once. After that, each frame the
 * caller's position goes in through UpdateScrollPosition, ScrollUpdate adjusts it, and
 * GetNewScrollPosition returns it; during OnGUI, UpdateOffset, UpdateBounds and
 * SetScrollbarsVisible refresh the hit area. A drag records where the finger and the view started
 * and then follows the finger, while a short window of recent deltas gives the release velocity,
 * which decays to zero over inertiaTime. wasMovingWhenTouched links scrolling to CheckInput so
 * that a drag does not also click controls inside the view.
 */
using UnityEngine;

/***************************************
 * The basic data for a specific touch on a scroll view.
 * 
 * Keeps track of previous frame's touch positions, and which state the touch is in (as it activates the scroll view),
 * and also tracks whether a touch has interacted with scrolling since it was pressed.
 * 
 * This class requires an implementation around it, so use the GUIDrag class as an example.
 ***************************************/ 
public class ScrollViewData {
  
  // Viewable range for scrollview
   private Rect bounds;

  
  // Flag that indicates whether we started our drag inside the scroll bounds
  private bool startedInsideView;

  // From GUIUtility
  private Vector2 offset;
  
  // If our scroll view has horizontal scrollbars
  private bool isHorizontalScrollbar;
  
  // If our scroll view has vertical scrollbars
  private bool isVerticalScrollbar;

 /// <summary>
 /// Time of the last Ended or Stationary frame, which is the start point of the inertia decay.
 /// </summary>
 private float touchEndTime;
  // Previous deltas
   private Vector2[] previousDelta;
  
   /// <summary>
   /// Scroll position and GUI-space finger position when the touch began; the drag offset is
   /// measured between them.
   /// </summary>
   private Vector2 startScroll;
   private Vector2 startTouch;
  // Is this scrollview currently moving?
   private bool moving;
  

  // Variables to add some flexibility to dragview
  // Time that the inertia of the scroll lasts
  private float inertiaTime = 1f;

  // Threshold that converts a drag to a swipe
  private float dragThresh = 15;

  // Velocity threshold for a drag---will skip a swipe if you drag too slowly
  private float velThresh = 20f;

  // Width of scrollbar when visible
  private float scrollbarWidth = 16;

  
   /// <summary>
   /// Time the touch began, used to estimate a speed when no Moved frame recorded a delta.
   /// </summary>
   private float touchTimer;
  
  // Did we update our deltas after any frames?
   private int touchUpdateCount;
  
  // The number of frames to use in smoothing our deltas
   private int NUM_DELTA = 3;

   /// <summary>
   /// Release velocity in GUI units per second, zeroed when below velThresh or when a new touch
   /// begins inside the view.
   /// </summary>
   private Vector2 scrollVelocity = new Vector2(0,0);

   /// <summary>
   /// Working position: the caller sets it each frame, ScrollUpdate changes it, and
   /// GetNewScrollPosition returns it.
   /// </summary>
   private Vector2 scrollPosition = new Vector2(0,0);

  // Did our scrollview actually move in-between this frame's update
   private Vector2 lastScrollPosition = new Vector2(0,0);
  
  // Whether the current touch has dragged the scrollview
   private bool wasMovingWhenTouched;
  
  #region Scroll Delta Functions 
  // Clear the deltas
   private void ClearDeltas(){
    // Every slot is overwritten, so a delta left over from an earlier touch cannot win
    // GetMaxDelta; previousDelta must already be allocated by Init.
    for(int i=0; i< NUM_DELTA; ++i) {
      previousDelta[i] = new Vector2(0.0f, 0.0f);
    }
    touchUpdateCount = 0;
  }
  
  // Update the deltas
   private void UpdateDeltas( Vector2 newDelta){
    // Move our values back one step
    for(int i=0; i< NUM_DELTA-1; ++i) {
      // Sliding window, oldest first: with [a, b, c] and a new d, the array becomes [b, c, d].
      previousDelta[i] = previousDelta[i+1];
    }
    
    // Bring in the new one
    previousDelta[NUM_DELTA-1] = newDelta;
    
    // Counts Moved frames since the last clear, so a release can tell whether any real delta
    // exists.
    touchUpdateCount++;
  }
  
  
  // Get the maximum delta
   private  Vector2 GetMaxDelta() {
    // Takes the largest recent delta rather than the latest, so a fast flick still counts even if
    // the frame just before release was slow; when all slots are zero it returns slot 0, a zero
    // vector.
    int index = 0;
    float bestMag = 0;
    
    // Check them all
    for(int k=0; k< NUM_DELTA; ++k) {
      // Strict greater-than keeps the earliest of several equal magnitudes.
      if(previousDelta[k].magnitude > bestMag) {
        index = k;
        bestMag = previousDelta[k].magnitude;
      }
    }
    
    // Return our best delta
    return previousDelta[index];
  }
  #endregion
  
  /// <summary>
  /// Must run before ScrollUpdate, because it allocates the delta array that the other methods
  /// index.
  /// </summary>
  public void Init(float newInertiaTime, float newDragThresh, float newVelThresh, float newScrollbarWidth){
    // Change our values
    inertiaTime = newInertiaTime;
    dragThresh = newDragThresh; 
    velThresh = newVelThresh;
    scrollbarWidth = newScrollbarWidth; 
    
    // Create our deltas
    previousDelta   = new Vector2[NUM_DELTA];
    
    // Clear our deltas
    ClearDeltas();
    
    // Set any variables to default here.
    wasMovingWhenTouched = false;
    startedInsideView = false;
  }
  
  // Reset the scrollview to the top
  public void Reset(){
    scrollPosition = new Vector2(0, 0);
  }
  
  // Shift our bounds to this new rectangle
  public void UpdateBounds(Rect newBounds){
    bounds = newBounds;
  }
  
  // Update our scroll position for our scroller
  public void UpdateScrollPosition(Vector2 newPosition){
    scrollPosition = newPosition;
  }
  
  // Update our gui offset
  public void UpdateOffset( Vector2 newOffset ){
    offset = newOffset;
  }
  
  // Return our new scroll position
  public Vector2 GetNewScrollPosition(){
    return scrollPosition;
  }
  
  // Shift which scrollbars are visible
  public void SetScrollbarsVisible(bool newHoriz, bool newVert){
    isHorizontalScrollbar = newHoriz;
    isVerticalScrollbar = newVert;
  }
  
  /*
  * Main logic to apply scrolling.  Most complicated bit of code in this whole process.
  * 
  */
  public void ScrollUpdate(){
    // If there's no touch, then the scrollview shouldn't move
    if(Input.touchCount != 1){
      // Do we need to do anything?
      if( scrollVelocity != new Vector2(0,0) && moving) {
        // Are we stopped by the scrollview?
        if(scrollPosition == lastScrollPosition){
          // We hit against the wall
          wasMovingWhenTouched = false;
        } else {
          // No wall contact, so update the last position
          lastScrollPosition = scrollPosition;
        }
        
        // How far along are we?
        float factor = Time.timeSinceLevelLoad - touchEndTime;
        
        // How far along is our transition?
        factor /= inertiaTime;
        
        // Lerp between our start velocity and zero
        Vector2 finalVel = Vector2.Lerp(scrollVelocity, new Vector2(0,0), factor);
        // factor is elapsed time divided by inertiaTime, and Lerp clamps it to 0..1. With
        // inertiaTime 1, a velocity of (0, 400) becomes (0, 200) at 0.5 s after release, which
        // moves the view about 3.2 units in a 0.016 s frame.
        scrollPosition += finalVel * Time.deltaTime;
        
        if(factor >= 1){
          // We've stopped - do nothing else
          scrollVelocity = new Vector2(0,0);
        }
      } else {
        // We're done
        wasMovingWhenTouched = false;
      }
      
      // With zero fingers or several fingers no drag is tracked; only the inertia above runs.
      return;
    }
    
    // Get our touch
    Touch mainTouch = Input.touches[0];
    
    // Is our first touch inside us?
    bool isInside = IsTouchInsideView(  mainTouch.position );

    // Switch by the touch phase
    if( mainTouch.phase == TouchPhase.Began ){
      // Only a touch that begins inside the hit area starts a drag; the later phases check
      // startedInsideView, so a finger that lands outside never scrolls.
      if(isInside){
        // Clear out our deltas
        ClearDeltas();
        // Clearing the velocity stops leftover inertia, so touching a moving view halts it.
        scrollVelocity = new Vector2(0,0);
        
        // Set our starting scroll position
        startScroll = scrollPosition;
        
        // This is our new starting drag
        startTouch = TouchToScreen(mainTouch.position);
        
        // Init our timer for the deltas
        touchTimer = Time.timeSinceLevelLoad;
        
        // We began inside the view
        startedInsideView = true;
      } else {
        startedInsideView = false;
      }
    } else if( mainTouch.phase == TouchPhase.Canceled || !startedInsideView) {
      // Our touch was canceled or started outside
      ClearDeltas();
    } else if(mainTouch.phase == TouchPhase.Moved && startedInsideView){
      // Touch deltas are scaled through the inverse GUI matrix so they match GUI units.
      UpdateDeltas( mainTouch.deltaPosition * TouchToScreenVel() );
      
      // Start moving!
      if((startTouch - TouchToScreen(mainTouch.position)).magnitude > dragThresh){
       
        // We're panning now
        scrollPosition = startScroll - TouchToScreen( mainTouch.position ) + startTouch;
        // Past dragThresh the content tracks the finger exactly: startScroll (0, 0), startTouch
        // (100, 300) and the finger now at (100, 250) give (0, 50), so moving up 50 scrolls down
        // 50.
        moving = true;
		// Set in the same step so that CheckInput withholds the control under the finger for the
		// rest of this touch.
		wasMovingWhenTouched = true;
      } else {
        // Not moving us
        moving = false;
      }
    } else if(mainTouch.phase == TouchPhase.Ended || mainTouch.phase == TouchPhase.Stationary){
      // Stationary also counts as a release, so while the finger is held still the velocity and
      // touchEndTime are refreshed every frame.
      if(startedInsideView){
        // Are we even able to finish this touch?  Stationary screws things up otherwise.
        if(touchUpdateCount == 0){
          // A touch with no Moved frame gets one estimated delta: the distance from the start
          // divided by the time held, times this frame's delta time. For 60 units over 0.5 s with
          // a 0.016 s frame, that is 1.92 units.
          UpdateDeltas( (startTouch - TouchToScreen(mainTouch.position)) / (Time.timeSinceLevelLoad - touchTimer) * mainTouch.deltaTime );
        }
        
        // Dividing the largest delta by the frame time gives units per second. For a delta
        // reported by the touch, a finger moving right must scroll left, hence the x flip; touch y
        // already runs opposite to GUI y.
        scrollVelocity = GetMaxDelta() / mainTouch.deltaTime;
        // Sending me backwards....
        scrollVelocity.x *= -1;
        
        // Check our magnitude - is it high enough?
        if(scrollVelocity.magnitude < velThresh){
          // We didn't reach our velocity threshold
          scrollVelocity = new Vector2(0,0);
        }
        
        // Clip the velocity....
        if(scrollVelocity.magnitude > 100000f){
          // Releases slower than velThresh get no inertia, and faster ones are capped at 100000
          // with their direction kept: (0, 200000) becomes (0, 100000).
          scrollVelocity = scrollVelocity.normalized*100000f;
        }
        
        if(scrollVelocity.magnitude > 100000f){
          scrollVelocity = new Vector2(0,0);
        }
        
        
        // Our last frame!
        touchEndTime = Time.timeSinceLevelLoad;
      }
    } 
  }
  
  // Check to see if the touch is in our desired region on the screen.
  private bool IsTouchInsideView(Vector2 touchPos){
    // Transform our touch into screen coordinates
    Vector2 truePos = TouchToScreen(touchPos);
    
    // Create our screen boundaries
    Rect screenBounds = new Rect(bounds.x + offset.x, bounds.y + offset.y, bounds.width, bounds.height);
    
    // Remove the width of the scrollbars
    if( isHorizontalScrollbar ){
      // Scrollbars sit inside the box, so their strip is cut from the hit area. With bounds (10,
      // 10, 200, 200), a zero offset and only a vertical bar of width 16, x is accepted from 10 up
      // to below 194.
      screenBounds.height -= scrollbarWidth;
    } 
    
    if( isVerticalScrollbar ){
      screenBounds.width -= scrollbarWidth;
    }
    
    // offset is where the current GUI group's origin lands on screen, so the test still holds for
    // views drawn inside groups.
    return screenBounds.Contains(truePos);
  }
  
  // Touch coordinates have y flipped, so convert from Unity touches to GUI coordinates.
  private static Vector2 TouchToScreen(Vector2 touchPos){
    Vector2 ret = touchPos;
    // Touch y runs bottom-up and GUI y top-down: on an 800-high screen a touch at y 100 becomes
    // 700. The inverse GUI matrix then undoes GUI scaling.
    ret.y = Screen.height - ret.y;
    ret = GUIDrag.GetInverseGuiMatrix().MultiplyPoint3x4( new Vector3(ret.x, ret.y, 0) );
    return ret;
  }
  
  // When we use touch deltas, we need to alter for current scaling.  This figures out proper scaling.
  private static float TouchToScreenVel(){
    // The length of a unit diagonal after the inverse matrix serves as a uniform scale factor;
    // with the identity matrix it is about 1.
    return GUIDrag.GetInverseGuiMatrix().MultiplyPoint3x4( new Vector3(0.707f, 0.707f, 0f) ).magnitude;
  }
  
  // Passes the input through only if the current touch hasn't dragged the scrollview.
  public bool CheckInput(bool input){
    // After a touch has dragged, controls get false until no finger is down and the view has
    // stopped or hit its edge.
    return input && !wasMovingWhenTouched;
  }
}
