/*
 * Drives a menu built from several canvases plus a mode label. CanvasMenuOn stays visible, while
 * CanvasMenuMain, CanvasMenuAbout and CanvasMenuLayers are shown or hidden. Whether CanvasMenuMain
 * is enabled is the open or closed state that MenuClickSwitcher reads, and the ToggleAbout and
 * ToggleLayers components decide which sub-panels MenuOn reopens. Mode methods store a name in
 * mode and copy it to modeText, and Reset puts the SphereHead body back at the origin.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuButtons : MonoBehaviour
{
    /// <summary>
    /// Holds "Rotate", "Move", "RotateZ" or "Zoom" as set in this class; each setter also writes it
    /// to modeText so the label matches.
    /// </summary>
    public string mode;
	public Text modeText;

    // Start is called before the first frame update
    void Start()
    {
        // Start leaves only CanvasMenuOn visible. The toggles are preset, About off and Layers on,
        // so the first MenuOn shows the layers panel. MenuOff then hides the other three canvases.
        mode = "Rotate";
        modeText.text = mode;

        GameObject.Find("CanvasMenuOn").GetComponent<Canvas>().enabled = true;
        GameObject.Find("CanvasMenuOn").GetComponent<Canvas>().referencePixelsPerUnit = 100F;
        GameObject.Find("CanvasMenuOn").GetComponent<Canvas>().referencePixelsPerUnit = 10F;
        GameObject.Find("ToggleAbout").GetComponent<Toggle>().isOn = false;
        GameObject.Find("ToggleLayers").GetComponent<Toggle>().isOn = true;

        MenuOff();

    }


    // Update is called once per frame
    void Update()
    {

    }

    public void MenuClickSwitcher()
    {
        // Disabling a Canvas component leaves its GameObject active, so Find keeps locating
        // CanvasMenuMain after MenuOff.
        if (GameObject.Find("CanvasMenuMain").GetComponent<Canvas>().enabled)
        {
            MenuOff();
        }
        else
        {
            MenuOn();
        }

    }
    public void MenuOn()
    {

        Canvas MenuMain = GameObject.Find("CanvasMenuMain").GetComponent<Canvas>();
        MenuMain.enabled = true;
        MenuMain.referencePixelsPerUnit = 100F;
        MenuMain.referencePixelsPerUnit = 10F;

        // Sub-panel visibility comes from the toggles, not from the canvases' last state. A panel
        // hidden through About or Layers therefore returns if its toggle is still on.
        if (GameObject.Find("ToggleAbout").GetComponent<Toggle>().isOn)
        {
            Canvas MenuAbout = GameObject.Find("CanvasMenuAbout").GetComponent<Canvas>();
            MenuAbout.enabled = true;
            MenuAbout.referencePixelsPerUnit = 100F;
            MenuAbout.referencePixelsPerUnit = 10F;
        }
        else
        {
            Canvas MenuAbout = GameObject.Find("CanvasMenuAbout").GetComponent<Canvas>();
            MenuAbout.enabled = false;
        }

        if (GameObject.Find("ToggleLayers").GetComponent<Toggle>().isOn)
        {
            Canvas MenuLayers = GameObject.Find("CanvasMenuLayers").GetComponent<Canvas>();
            MenuLayers.enabled = true;
            MenuLayers.referencePixelsPerUnit = 100F;
            MenuLayers.referencePixelsPerUnit = 10F;
        }
        else
        {
            Canvas MenuLayers = GameObject.Find("CanvasMenuLayers").GetComponent<Canvas>();
            MenuLayers.enabled = false;
        }

        // Ends with CanvasMenuOn enabled and referencePixelsPerUnit at 10.
        Canvas MenuOn = GameObject.Find("CanvasMenuOn").GetComponent<Canvas>();
        MenuOn.enabled = false;
        MenuOn.enabled = true;
        MenuOn.referencePixelsPerUnit = 100F;
        MenuOn.referencePixelsPerUnit = 10F;
    }

    /// <summary>
    /// CanvasMenuOn is not touched, so the canvas that reopens the menu stays visible.
    /// </summary>
    public void MenuOff()
    {
        Canvas MenuMain = GameObject.Find("CanvasMenuMain").GetComponent<Canvas>();
        MenuMain.enabled = false;

        Canvas MenuAbout = GameObject.Find("CanvasMenuAbout").GetComponent<Canvas>();
        MenuAbout.enabled = false;

        Canvas MenuLayers = GameObject.Find("CanvasMenuLayers").GetComponent<Canvas>();
        MenuLayers.enabled = false;

    }


    public void Move()
    {
        mode = "Move";
        modeText.text = mode;
    }
    public void Rotate()
    {
        mode = "Rotate";
        modeText.text = mode;
    }
    public void RotateZ()
    {
        mode = "RotateZ";
        modeText.text = mode;
    }
    public void Zoom()
    {
        mode = "Zoom";
        modeText.text = mode;
    }
    public void Reset()
    {
        // Sets the Rigidbody pose directly to position (0,0,0) and Quaternion.Euler of zero
        // angles, which is the identity rotation.
        Rigidbody rb = GameObject.Find("SphereHead").GetComponent<Rigidbody>();
        Vector3 newPosition = new Vector3(0.0F, 0.0F, 0.0F);
        Vector3 newRotation = new Vector3(0.0F, 0.0F, 0.0F);
        Quaternion newQuaternion = Quaternion.Euler(newRotation);
        rb.position = newPosition;
        rb.rotation = newQuaternion;
    }
    public void About()
    {
        // Flips only the canvas and leaves ToggleAbout unchanged, so the next MenuOn derives
        // visibility from the toggle again.
        Canvas MenuAbout = GameObject.Find("CanvasMenuAbout").GetComponent<Canvas>();
        MenuAbout.enabled = !MenuAbout.enabled;
        MenuAbout.referencePixelsPerUnit = 100F;
        MenuAbout.referencePixelsPerUnit = 10F;
    }

    public void Layers()
    {
        // Same as About, for the layers canvas and ToggleLayers.
        Canvas MenuLayers = GameObject.Find("CanvasMenuLayers").GetComponent<Canvas>();
        MenuLayers.enabled = !MenuLayers.enabled;
        MenuLayers.referencePixelsPerUnit = 100F;
        MenuLayers.referencePixelsPerUnit = 10F;
    }

}
