/*
 * Shows a horizontal strip of fifteen slide textures with IMGUI and scrolls it sideways in fixed
 * steps while one finger swipes. Update and OnGUI both call processSwipe. Inside OnGUI,
 * Event.current is set, so processSwipe draws the slides and a menu button and then returns. From
 * Update, Event.current is null, so it reads the touch and shifts the slide rectangles. The start
 * and end points of a swipe are kept in fields, and drawBoxes labels them on screen in each OnGUI
 * pass.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SlidesGUI : MonoBehaviour
{
	[ExecuteInEditMode]
	public float swipeThresh;
	public Vector2 swipeStart;
	public Vector2 swipeEnd;
	/// <summary>
	/// Holds whether the last touch frame that moved counted as swiping; processSwipe uses it to
	/// catch the first and last fast frames of a swipe.
	/// </summary>
	public bool swipeWasActive;
	public Texture slide06;
	public Texture slide07;
	public Texture slide08;
	public Texture slide09;
	public Texture slide11;
	public Texture slide12;
	public Texture slide13;
	public Texture slide14;
	public Texture slide15;
	public Texture slide16;
	public Texture slide18;
	public Texture slide19;
	public Texture slide20;
	public Texture slide21;
	public Texture slide22;
	/// <summary>
	/// Running horizontal offset in pixels, added to every slide's base x. Each swiping frame
	/// changes it by 20, with no bound in either direction.
	/// </summary>
	public int moveX;
	/// <summary>
	/// Filled by Main, one entry per slide.
	/// </summary>
	private Rect[] rect_slides;
	private Texture[] text_slides;
	public Rect rect_Slide1;
	public Rect rect_Slide2;
	public Rect rect_Slide3;
	public Rect rect_Slide4;
	public Rect rect_Slide5;
	public Rect rect_Slide6;
	public Rect rect_Slide7;
	public Rect rect_Slide8;
	public Rect rect_Slide9;
	public Rect rect_Slide10;
	public Rect rect_Slide11;
	public Rect rect_Slide12;
	public Rect rect_Slide13;
	public Rect rect_Slide14;
	public Rect rect_Slide15;

	public SlidesGUI()
	{
		swipeThresh = 1f;
		swipeStart = Vector2.zero;
		swipeEnd = Vector2.zero;
	}

	public virtual void Update()
	{
		// Only frames with exactly one touch are processed, so no fingers or two fingers leave the
		// strip where it is.
		if (Input.touchCount == 1)
		{
			processSwipe();
		}
	}

	public virtual void OnGUI()
	{
		processSwipe();
		drawBoxes();
	}

	/// <summary>
	/// Draws all fifteen slides and the menu button during OnGUI, and moves the strip on a
	/// single-finger drag outside it, so Update moves the strip once per frame.
	/// </summary>
	public virtual void processSwipe()
	{
		// Event.current is non-null only during OnGUI, so the drawing and the button run in the
		// GUI pass and not from Update.
		if (Event.current != null)
		{
			GUI.DrawTexture(rect_Slide1, slide06, ScaleMode.ScaleToFit, true, 1f);
			GUI.DrawTexture(rect_Slide2, slide07, ScaleMode.ScaleToFit, true, 1f);
			GUI.DrawTexture(rect_Slide3, slide08, ScaleMode.ScaleToFit, true, 1f);
			GUI.DrawTexture(rect_Slide4, slide09, ScaleMode.ScaleToFit, true, 1f);
			GUI.DrawTexture(rect_Slide5, slide11, ScaleMode.ScaleToFit, true, 1f);
			GUI.DrawTexture(rect_Slide6, slide12, ScaleMode.ScaleToFit, true, 1f);
			GUI.DrawTexture(rect_Slide7, slide13, ScaleMode.ScaleToFit, true, 1f);
			GUI.DrawTexture(rect_Slide8, slide14, ScaleMode.ScaleToFit, true, 1f);
			GUI.DrawTexture(rect_Slide9, slide15, ScaleMode.ScaleToFit, true, 1f);
			GUI.DrawTexture(rect_Slide10, slide16, ScaleMode.ScaleToFit, true, 1f);
			GUI.DrawTexture(rect_Slide11, slide18, ScaleMode.ScaleToFit, true, 1f);
			GUI.DrawTexture(rect_Slide12, slide19, ScaleMode.ScaleToFit, true, 1f);
			GUI.DrawTexture(rect_Slide13, slide20, ScaleMode.ScaleToFit, true, 1f);
			GUI.DrawTexture(rect_Slide14, slide21, ScaleMode.ScaleToFit, true, 1f);
			GUI.DrawTexture(rect_Slide15, slide22, ScaleMode.ScaleToFit, true, 1f);
			// A fixed 150 by 50 button in the top-left corner; pressing it loads the scene at
			// build index 1.
			if (GUI.Button(new Rect(10, 10, 150, 50), "Return to Main Menu"))
			{
				Application.LoadLevel(1);
			}
		}
		// The OnGUI call always stops here. Touch handling continues only when called from Update
		// with exactly one finger.
		if (Input.touchCount != 1 || Event.current != null)
		{
			return;
		}
		Touch touch = Input.touches[0];
		// A finger resting in place returns before swipeWasActive is updated, so a pause neither
		// starts nor ends a swipe.
		if (touch.deltaPosition == Vector2.zero)
		{
			return;
		}
		// For example, a move of 60 px in a 0.033 s frame gives about 1.98, which is above the
		// default threshold of 1. A move of 20 px gives 0.66 and does not count as swiping.
		Vector2 swipeDelta = touch.deltaPosition * touch.deltaTime;
		float swipeSpeed = swipeDelta.magnitude;
		bool isSwiping = swipeSpeed > swipeThresh;
		if (isSwiping)
		{
			// The first fast frame after a slow one records where the swipe began.
			if (!swipeWasActive)
			{
				swipeStart = touch.position;
			}
		}
		else if (swipeWasActive)
		{
			// The first slow, moving frame after fast ones records the end point. Both points are
			// screen pixels with y counted from the bottom.
			swipeEnd = touch.position;
			Debug.Log("Swipe Complete");
		}
		swipeWasActive = isSwiping;
		if (isSwiping)
		{
			// Only direction decides the step: every swiping frame moves the strip by 20 px, left
			// when x is negative, right when positive, and not at all for a purely vertical swipe.
			if (swipeDelta.x < 0)
			{
				moveX -= 20;
			}
			else if (swipeDelta.x > 0)
			{
				moveX += 20;
			}
			// Each slide is rebuilt from a fixed base x (10, then 1000 to 14000 in steps of 1000)
			// plus moveX, keeping y and size from the Inspector. For example, with moveX at -1000,
			// slide 2 sits at x 0 and slide 1 at x -990.
			rect_Slide1 = new Rect(10 + moveX, rect_Slide1.y, rect_Slide1.width, rect_Slide1.height);
			rect_Slide2 = new Rect(1000 + moveX, rect_Slide2.y, rect_Slide2.width, rect_Slide2.height);
			rect_Slide3 = new Rect(2000 + moveX, rect_Slide3.y, rect_Slide3.width, rect_Slide3.height);
			rect_Slide4 = new Rect(3000 + moveX, rect_Slide4.y, rect_Slide4.width, rect_Slide4.height);
			rect_Slide5 = new Rect(4000 + moveX, rect_Slide5.y, rect_Slide5.width, rect_Slide5.height);
			rect_Slide6 = new Rect(5000 + moveX, rect_Slide6.y, rect_Slide6.width, rect_Slide6.height);
			rect_Slide7 = new Rect(6000 + moveX, rect_Slide7.y, rect_Slide7.width, rect_Slide7.height);
			rect_Slide8 = new Rect(7000 + moveX, rect_Slide8.y, rect_Slide8.width, rect_Slide8.height);
			rect_Slide9 = new Rect(8000 + moveX, rect_Slide9.y, rect_Slide9.width, rect_Slide9.height);
			rect_Slide10 = new Rect(9000 + moveX, rect_Slide10.y, rect_Slide10.width, rect_Slide10.height);
			rect_Slide11 = new Rect(10000 + moveX, rect_Slide11.y, rect_Slide11.width, rect_Slide11.height);
			rect_Slide12 = new Rect(11000 + moveX, rect_Slide12.y, rect_Slide12.width, rect_Slide12.height);
			rect_Slide13 = new Rect(12000 + moveX, rect_Slide13.y, rect_Slide13.width, rect_Slide13.height);
			rect_Slide14 = new Rect(13000 + moveX, rect_Slide14.y, rect_Slide14.width, rect_Slide14.height);
			rect_Slide15 = new Rect(14000 + moveX, rect_Slide15.y, rect_Slide15.width, rect_Slide15.height);
		}
	}

	public virtual void drawBoxes()
	{
		drawStartBox();
		drawEndBox();
	}

	public virtual void drawStartBox()
	{
		// A zero vector means no start has been recorded yet, so no label is drawn. A touch
		// exactly at the bottom-left corner is skipped the same way.
		if (swipeStart != Vector2.zero)
		{
			// Touch y is counted from the bottom and GUI y from the top, so y is flipped. For
			// example, a start at y 100 on a 768-high screen puts the label at 668.
			float labelY = Screen.height - swipeStart.y;
			float labelX = swipeStart.x;
			var labelRect = new Rect(labelX, labelY, 140, 40);
			GUI.Label(labelRect, "Start");
		}
	}

	public virtual void drawEndBox()
	{
		if (swipeEnd != Vector2.zero)
		{
			// Uses the same y flip as drawStartBox.
			float labelY = Screen.height - swipeEnd.y;
			float labelX = swipeEnd.x;
			var labelRect = new Rect(labelX, labelY, 140, 40);
			GUI.Label(labelRect, "End");
		}
	}

	public virtual void Main()
	{
		// Rect is a struct, so these entries are copies taken when Main runs and do not follow
		// later changes made by processSwipe.
		rect_slides = new Rect[] { rect_Slide1, rect_Slide2, rect_Slide3, rect_Slide4, rect_Slide5, rect_Slide6, rect_Slide7, rect_Slide8, rect_Slide9, rect_Slide10, rect_Slide11, rect_Slide12, rect_Slide13, rect_Slide14, rect_Slide15 };
		text_slides = new Texture[] { slide06, slide07, slide08, slide09, slide11, slide12, slide13, slide14, slide15, slide16, slide18, slide19, slide20, slide21, slide22 };
	}
}
