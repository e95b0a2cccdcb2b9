/*
 * Moves, rotates and zooms the object it is attached to, using keyboard axes, a left-button mouse
 * drag and one- or two-finger touch. Each frame, Update reads the current mode string from the
 * MenuButtons component on CanvasMenuMain. It then checks the keyboard, mouse and touch inputs in
 * turn, so more than one can act in the same frame. Each input branches on the same four mode
 * strings and applies its result to the transform in world space with its own scale factor. A
 * two-finger pinch moves the object along world Z whatever the mode.
 */
using UnityEngine;
using UnityEngine.UI;
public class MotionController : MonoBehaviour
{
    private Rigidbody rb;
    /// <summary>
    /// Copied from MenuButtons.mode at the start of every Update and compared against "Move",
    /// "Rotate", "RotateZ" and "Zoom"; any other value leaves keyboard, mouse and one-finger input
    /// with no effect.
    /// </summary>
    private string mode;

    // Use this for initialization
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }
    float angleDelta;
    public float uhel1;
    public float uhel2;
    public float uhel3;


    // Update is called once per frame
    void Update()
    {
        // GameObject.Find searches the scene on every frame; if no object named CanvasMenuMain
        // exists, or it has no MenuButtons, this line throws and no input below is handled that
        // frame.
        MenuButtons menuButtons = GameObject.Find("CanvasMenuMain").GetComponent<MenuButtons>();//nacitani skriptu z jinyho gameobjektu
        // Because the mode is re-read each frame, a change made in the menu takes effect on the
        // next Update.
        mode = menuButtons.mode;
        // Input.anyKey also counts held mouse buttons, so during a left-button drag this block
        // runs as well, using whatever the Horizontal and Vertical axes report.
        if (Input.anyKey)
        {
            // Both axes range from -1 to 1.
            float x = Input.GetAxis("Horizontal");
            float y = Input.GetAxis("Vertical");



            float magnitude = 0f;
            float angle = 0f;
            // When both axes are positive, angle is the input direction in degrees and magnitude
            // is the square root of x²·cos(angle) + y²·sin(angle); for x = y = 1, angle is 45 and
            // magnitude is √(0.707 + 0.707) ≈ 1.19.
            if (y>0 && x>0)
            {
                angle = Mathf.Atan(y / x) / Mathf.PI * 180;
                magnitude = Mathf.Sqrt(x * x * Mathf.Cos(angle / 180 * Mathf.PI) + y * y * Mathf.Sin(angle / 180 * Mathf.PI));
            }
            else if (y <0 && x<0)
            {
                // With both axes negative, y/x is positive, so angle is the same as in the
                // positive case and the result is negated: x = y = -1 gives about -1.19.
                angle = Mathf.Atan(y / x) / Mathf.PI * 180;
                magnitude = -Mathf.Sqrt(x * x * Mathf.Cos(angle / 180 * Mathf.PI) + y * y * Mathf.Sin(angle / 180 * Mathf.PI));
            }
            else
            {
                // A single active axis passes through unchanged as the magnitude; mixed signs such
                // as x = 1, y = -1 reach the last branch and give 0, so that input neither spins
                // nor zooms.
                if ((y > 0 || y < 0) && x == 0)
                {
                    magnitude = y;
                }
                else if ((x > 0 || x < 0) && y == 0)
                {
                    magnitude = x;
                }
                else
                {
                    magnitude = 0;
                }
            }



            if (mode == "Move") {
                Vector3 movement = new Vector3(x, y, 0.0f);
                // Moves 2.5 units per unit of axis per frame, with no time scaling; holding full
                // right adds 2.5 to world X each frame.
                transform.Translate(movement * 2.5f, Space.World); }

            else if (mode == "Rotate") {
                // Vertical input turns about world X and horizontal input turns about world Y with
                // the opposite sign, one degree per unit of axis per frame.
                Vector3 movement = new Vector3(y, -x, 0.0f);
                transform.Rotate(movement * 1.0f, Space.World); }
            else if (mode == "RotateZ")
            {
                // Spins about world Z by -magnitude degrees, so the combined signed value from
                // above decides the direction.
                Vector3 movement = new Vector3(0, 0, -magnitude);
                transform.Rotate(movement * 1.0f, Space.World);
            }

            else if (mode == "Zoom")
            {
                Vector3 movement = new Vector3(0, 0, -magnitude);
                // Positive magnitude (up or right input) moves the object toward negative world Z,
                // 2.5 units per unit per frame.
                transform.Translate(movement * 2.5f, Space.World);
            }

        }
        if (Input.GetMouseButton(0) && Input.mousePresent)
        {
            // Mouse X and Mouse Y give the mouse movement since the last frame.
            float x = Input.GetAxis("Mouse X");
            float y = Input.GetAxis("Mouse Y");
            float magnitude = 0f;
            float angleDelta = 0f;
            float angle = 0f;
            if (mode == "Move")
            {
                Vector3 movement = new Vector3(x, y, 0.0f);
                // Mouse drags use larger factors than the keyboard: 20 units here, 4 degrees for
                // Rotate, 10 for RotateZ and Zoom.
                transform.Translate(movement * 20f, Space.World);
            }

            else if (mode == "Rotate")
            {
                Vector3 movement = new Vector3(y, -x, 0.0f);
                transform.Rotate(movement * 4f, Space.World);
            }
            else if (mode == "RotateZ")
            {
                // The cursor is taken to a world point on the camera's near clip plane.
                Vector3 point = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, Camera.main.nearClipPlane));
                // The object's centre is projected to the screen and back onto the same near
                // plane, so both points lie in one plane and can be compared.
                Vector3 centrum = Camera.main.WorldToScreenPoint(transform.position);
                // Only x and y are used later, and scaling both points by the same 1000 leaves the
                // ratios fed to Atan unchanged, so the angles do not depend on it.
                centrum = Camera.main.ScreenToWorldPoint(new Vector3(centrum.x, centrum.y, Camera.main.nearClipPlane)) * 1000f;
                point.x = point.x * 1000f;
                point.y = point.y * 1000f;
                // angleDelta is the direction in degrees from the object's centre to the cursor, both
                // taken to the camera's near clip plane, comparing only x and y, each multiplied by 1000.
                if (point.x > centrum.x && point.y > centrum.y)
                {
                    // Atan alone only gives -90 to 90 degrees, so each quadrant adds 0, 180 or
                    // -180 to cover the full circle: a cursor up and to the left by (-1, 1) gives
                    // Atan = -45, plus 180 = 135. If the cursor lies exactly on the centre, no
                    // branch matches and angleDelta stays 0.
                    angleDelta = Mathf.Atan((point.y - centrum.y) / (point.x - centrum.x)) / Mathf.PI * 180f;

                }
                else if (point.x < centrum.x && point.y > centrum.y)
                {
                    angleDelta = 180f + Mathf.Atan((point.y - centrum.y) / (point.x - centrum.x)) / Mathf.PI * 180f;
                }
                else if (point.x < centrum.x && point.y < centrum.y)
                {
                    angleDelta = -180f + Mathf.Atan((point.y - centrum.y) / (point.x - centrum.x)) / Mathf.PI * 180f;
                }
                else if (point.x > centrum.x && point.y < centrum.y)
                {
                    angleDelta = Mathf.Atan((point.y - centrum.y) / (point.x - centrum.x)) / Mathf.PI * 180f;
                }
                else if (point.x == centrum.x && point.y > centrum.y)
                {
                    angleDelta = 90f;
                }
                else if (point.x == centrum.x && point.y < centrum.y)
                {
                    angleDelta = -90f;
                }
                else if (point.x > centrum.x && point.y == centrum.y)
                {
                    angleDelta = 0f;
                }
                else if (point.x < centrum.x && point.y == centrum.y)
                {
                    angleDelta = 180f;
                }

                // The drag direction uses the same quadrant scheme; a frame with no mouse movement
                // matches no branch and leaves angle at 0.
                if (y > 0 && x > 0)
                {
                    angle = Mathf.Atan(y / x) / Mathf.PI * 180;

                }
                else if (y > 0 && x < 0)
                {
                    angle = 180f + Mathf.Atan(y / x) / Mathf.PI * 180;
                }
                else if (y < 0 && x < 0)
                {
                    angle = -180f + Mathf.Atan(y / x) / Mathf.PI * 180;
                }
                else if (y < 0 && x > 0)
                {
                    angle = Mathf.Atan(y / x) / Mathf.PI * 180;
                }
                else if (y == 0 && x > 0)
                {
                    angle = 0f;
                }
                else if (y == 0 && x < 0)
                {
                    angle = 180f;
                }
                else if (y > 0 && x == 0)
                {
                    angle = 90f;
                }
                else if (y < 0 && x == 0)
                {
                    angle = -90f;
                }

                // Drag length times sin(angle - angleDelta) keeps only the part of the drag
                // perpendicular to the line from centre to cursor. With the cursor right of the
                // centre (angleDelta 0), dragging straight up (x = 0, y = 1) gives sin 90 = 1 and
                // a 10-degree turn about world Z. Dragging straight right gives sin 0 = 0 and no
                // turn.
                magnitude = Mathf.Sqrt(x*x+y*y) * Mathf.Sin((angle - angleDelta) / 180 * Mathf.PI);
                Vector3 movement = new Vector3(0, 0, magnitude);
                transform.Rotate(movement * 10f, Space.World);
            }
            else if (mode == "Zoom")
            {
                // Same folding of the two axes into one value as the keyboard code, but mixed
                // signs match no branch and leave magnitude at its initial 0.
                if (y > 0 && x > 0)
                {
                    angle = Mathf.Atan(y / x) / Mathf.PI * 180;
                    magnitude = Mathf.Sqrt(x * x * Mathf.Cos(angle / 180 * Mathf.PI) + y * y * Mathf.Sin(angle / 180 * Mathf.PI));
                }
                else if (y < 0 && x < 0)
                {
                    angle = Mathf.Atan(y / x) / Mathf.PI * 180;
                    magnitude = -Mathf.Sqrt(x * x * Mathf.Cos(angle / 180 * Mathf.PI) + y * y * Mathf.Sin(angle / 180 * Mathf.PI));
                }
                else
                {
                    if ((y > 0 || y < 0) && x == 0)
                    {
                        magnitude = y;
                    }
                    else if ((x > 0 || x < 0) && y == 0)
                    {
                        magnitude = x;
                    }
                }
                Vector3 movement = new Vector3(0, 0, -magnitude);
                // Positive magnitude moves toward negative world Z, 10 units per unit of mouse
                // movement.
                transform.Translate(movement * 10f, Space.World);
            }
        }
        //Touch part
        if (Input.touchCount == 1)
        {

            // With exactly one touch the loop runs once. Only the Moved phase changes the
            // transform, so a finger that has just landed or is held still does nothing.
            for (int i = 0; i < Input.touchCount; ++i)
            {
                Touch touch = Input.GetTouch(i);
                switch (touch.phase)
                {
                    case TouchPhase.Moved:
                        {
                            // deltaPosition is the finger's movement in screen pixels since the
                            // last update, so the factors below act per pixel.
                            float x = touch.deltaPosition.x;
                            float y = touch.deltaPosition.y;
                            float magnitude = 0f;
                            float angleDelta = 0f;
                            float angle = 0f;
                            if (mode == "Move")
                            {
                                Vector3 movement = new Vector3(x, y, 0.0f);
                                // Translates 10 units per pixel of drag.
                                transform.Translate(movement * 10f, Space.World);
                            }

                            else if (mode == "Rotate")
                            {
                                Vector3 movement = new Vector3(y, -x, 0.0f);
                                // Turns 3 degrees per pixel, with the same axis mapping as the
                                // keyboard and mouse Rotate.
                                transform.Rotate(movement * 3f, Space.World);
                            }
                            else if (mode == "RotateZ")
                            {
                                // The cursor position comes from Input.mousePosition; the geometry
                                // from here to the rotation matches the mouse RotateZ branch.
                                Vector3 point = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, Camera.main.nearClipPlane));
                                Vector3 centrum = Camera.main.WorldToScreenPoint(transform.position);
                                centrum = Camera.main.ScreenToWorldPoint(new Vector3(centrum.x, centrum.y, Camera.main.nearClipPlane)) * 1000f;
                                point.x = point.x * 1000f;
                                point.y = point.y * 1000f;
                                if (point.x > centrum.x && point.y > centrum.y)
                                {
                                    angleDelta = Mathf.Atan((point.y - centrum.y) / (point.x - centrum.x)) / Mathf.PI * 180f;

                                }
                                else if (point.x < centrum.x && point.y > centrum.y)
                                {
                                    angleDelta = 180f + Mathf.Atan((point.y - centrum.y) / (point.x - centrum.x)) / Mathf.PI * 180f;
                                }
                                else if (point.x < centrum.x && point.y < centrum.y)
                                {
                                    angleDelta = -180f + Mathf.Atan((point.y - centrum.y) / (point.x - centrum.x)) / Mathf.PI * 180f;
                                }
                                else if (point.x > centrum.x && point.y < centrum.y)
                                {
                                    angleDelta = Mathf.Atan((point.y - centrum.y) / (point.x - centrum.x)) / Mathf.PI * 180f;
                                }
                                else if (point.x == centrum.x && point.y > centrum.y)
                                {
                                    angleDelta = 90f;
                                }
                                else if (point.x == centrum.x && point.y < centrum.y)
                                {
                                    angleDelta = -90f;
                                }
                                else if (point.x > centrum.x && point.y == centrum.y)
                                {
                                    angleDelta = 0f;
                                }
                                else if (point.x < centrum.x && point.y == centrum.y)
                                {
                                    angleDelta = 180f;
                                }

                                if (y > 0 && x > 0)
                                {
                                    angle = Mathf.Atan(y / x) / Mathf.PI * 180;

                                }
                                else if (y > 0 && x < 0)
                                {
                                    angle = 180f + Mathf.Atan(y / x) / Mathf.PI * 180;
                                }
                                else if (y < 0 && x < 0)
                                {
                                    angle = -180f + Mathf.Atan(y / x) / Mathf.PI * 180;
                                }
                                else if (y < 0 && x > 0)
                                {
                                    angle = Mathf.Atan(y / x) / Mathf.PI * 180;
                                }
                                else if (y == 0 && x > 0)
                                {
                                    angle = 0f;
                                }
                                else if (y == 0 && x < 0)
                                {
                                    angle = 180f;
                                }
                                else if (y > 0 && x == 0)
                                {
                                    angle = 90f;
                                }
                                else if (y < 0 && x == 0)
                                {
                                    angle = -90f;
                                }

                                magnitude = Mathf.Sqrt(x * x + y * y) * Mathf.Sin((angle - angleDelta) / 180 * Mathf.PI);
                                Vector3 movement = new Vector3(0, 0, magnitude);
                                // Turns 2 degrees per unit of the tangential drag component
                                // computed above.
                                transform.Rotate(movement * 2f, Space.World);

                            }
                            else if (mode == "Zoom")
                            {
                                if (y > 0 && x > 0)
                                {
                                    angle = Mathf.Atan(y / x) / Mathf.PI * 180;
                                    magnitude = Mathf.Sqrt(x * x * Mathf.Cos(angle / 180 * Mathf.PI) + y * y * Mathf.Sin(angle / 180 * Mathf.PI));
                                }
                                else if (y < 0 && x < 0)
                                {
                                    angle = Mathf.Atan(y / x) / Mathf.PI * 180;
                                    magnitude = -Mathf.Sqrt(x * x * Mathf.Cos(angle / 180 * Mathf.PI) + y * y * Mathf.Sin(angle / 180 * Mathf.PI));
                                }
                                else
                                {
                                    if ((y > 0 || y < 0) && x == 0)
                                    {
                                        magnitude = y;
                                    }
                                    else if ((x > 0 || x < 0) && y == 0)
                                    {
                                        magnitude = x;
                                    }
                                }
                                // Zoom uses only the vertical drag: an upward swipe of 10 pixels
                                // gives -10 × 7.5 = -75 along world Z.
                                Vector3 movement = new Vector3(0, 0, -y);
                                transform.Translate(movement * 7.5f, Space.World);
                            }
                            break;
                        }
                    default: break;
                }

            }
        }

        // Two fingers trigger a pinch zoom; the one-finger block above is skipped because
        // touchCount is not 1.
        if (Input.touchCount == 2)
        {
            Touch touchZero = Input.GetTouch(0);
            Touch touchOne = Input.GetTouch(1);

            // Last frame's finger positions are rebuilt by subtracting this frame's movement from
            // the current positions.
            Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
            Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;

            float prevMagnitude = (touchZeroPrevPos - touchOnePrevPos).magnitude;
            float currentMagnitude = (touchZero.position - touchOne.position).magnitude;

            // Spreading the fingers gives a negative difference: fingers 200 px apart last frame
            // and 220 px now give -20, moving -150 along world Z, and pinching in moves toward +Z.
            float difference = prevMagnitude - currentMagnitude;
            Vector3 movement = new Vector3(0, 0, difference);
            transform.Translate(movement * 7.5f, Space.World);
        }
    }
}
