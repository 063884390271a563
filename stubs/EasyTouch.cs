// Stands in for the touch, button and joystick input plugin (EasyTouch, EasyButton, EasyJoystick,
// Gesture, MovingJoystick): the device's side, which is not here. Its events are plain static
// delegates, so that the engine's part (the example, the tests) raises them as the touch screen would.
using UnityEngine;

public delegate void GestureHandler (Gesture gesture);
public delegate void ButtonHandler (string buttonName);
public delegate void JoystickHandler (MovingJoystick move);

public class EasyTouch
{
	public enum SwipeType { None, Left, Right, Up, Down }

	public static GestureHandler On_Cancel, On_TouchStart, On_TouchDown, On_TouchUp, On_SimpleTap, On_DoubleTap,
		On_LongTapStart, On_LongTap, On_LongTapEnd, On_DragStart, On_Drag, On_DragEnd, On_SwipeStart, On_Swipe, On_SwipeEnd,
		On_TouchStart2Fingers, On_TouchDown2Fingers, On_TouchUp2Fingers, On_SimpleTap2Fingers, On_DoubleTap2Fingers,
		On_LongTapStart2Fingers, On_LongTap2Fingers, On_LongTapEnd2Fingers, On_Twist, On_TwistEnd, On_PinchIn, On_PinchOut,
		On_PinchEnd, On_DragStart2Fingers, On_Drag2Fingers, On_DragEnd2Fingers, On_SwipeStart2Fingers, On_Swipe2Fingers,
		On_SwipeEnd2Fingers;
}

public class EasyButton
{
	public static ButtonHandler On_ButtonDown, On_ButtonPress, On_ButtonUp;
}

public class EasyJoystick
{
	public static JoystickHandler On_JoystickTouchStart, On_JoystickMoveStart, On_JoystickMove, On_JoystickMoveEnd,
		On_JoystickTouchUp, On_JoystickTap, On_JoystickDoubleTap;
}

public class Gesture
{
	public GameObject pickObject;
	public Vector2 position;
	public EasyTouch.SwipeType swipe;
}

public class MovingJoystick
{
	public string joystickName;
	public Vector2 joystickAxis;
}
